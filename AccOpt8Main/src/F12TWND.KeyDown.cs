/*
 * Turns key presses on the F12TWND form into actions. Function keys call OnTWNDF1 to OnTWNDF12.
 * Navigation keys step through grid rows or among the imMask0, Combo0 and cTxtMoney input fields,
 * and editing keys rewrite a MaskedTextBox's text by hand. Which branch runs depends on whether
 * pnInputFrame, pnFunctionBarInput and pnFunctionBarDisp are visible, and on the captions of the
 * F5, F6 and F11 buttons. Date editing blanks characters with spaces, leaves '.' and '/' where
 * they are, passes the result through EditDateMaskCharacter and sets bTextChange, which the Ctrl+Z
 * undo/redo toggle reads. Grid moves store the target row in nGrdRowIdx and then call
 * grdTWND_SelectionChanged directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F12TWND : Form
    {

        /// <summary>
        /// Single KeyDown handler for the whole form; it needs the form's KeyPreview so it sees
        /// keys before the focused control does. A function key or arrow can run both a modifier
        /// block at the top and a case in the switch below, because those blocks do not return,
        /// except the Alt+F4 path and the Ctrl+Z no-change path.
        /// </summary>
        private void TWND_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // ShiftKeyが被されている場合
            if (e.Shift)
            {
                // F5 貼り付け でないとき
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                {
                    // Runs on every key pressed while Shift is held, not only on the Shift key
                    // itself, so Shift+Tab or Shift+Enter also switch the function bar to its
                    // Shift layout. It is skipped while F5 or F6 shows "貼り付け" or F11 shows "元に戻す".
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
                // カレンダーが表示されている場合
                if (ActiveControl is MonthCalendar && pnMonthCalendar.Visible)
                {
                    // Focus goes to the control whose name is stored in strLastFocusControl,
                    // searched through all nested controls. Find must return at least one match,
                    // because indexing an empty result array throws.
                    Controls.Find(strLastFocusControl, true)[0].Focus();
                }
            }

            // 「Alt + F4」 画面を閉じる
            if (e.Alt
                    && e.KeyCode == Keys.F4)
            {
                // Close runs the normal closing path, and the handler returns so the switch
                // below does not also call OnTWNDF4 on Alt+F4.
                Close();
                return;
            }

            // 「Ctrl + z」 Input maskbox 設定処理
            if (e.Control
                    && ActiveControl is MaskedTextBox
                    && e.KeyCode == Keys.Z)
            {
                //Undoを行った際に同日になった場合は１回目でUndo処理を行なわず次回から動作が行われる対応
                if (!((MaskedTextBox)ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                {
                    // sSaveUndoDateYearInfo holds the value to undo to. A field that differs from
                    // it forces the next step to be an undo; a field that equals it leaves the
                    // toggle as it was.
                    bBackFristSave = true;
                }
                // 入力（貼り付けも含む）されていなければ何もしない
                if (!bTextChange)
                {
                    // 音出さないよ
                    e.SuppressKeyPress = true;
                    // bTextChange is set to true by the Delete and Backspace editing paths in this
                    // handler. While it is false, Ctrl+Z only swallows the key, and the saved text
                    // and caret fields are left untouched.
                    return;
                }
                // Undo にする
                if (bBackFristSave)
                {
                    // 戻す前に変更した値を保存しておく
                    sSaveUndoEditDateYearInfo = ((MaskedTextBox)ActiveControl).Text;
                    // カーソル位置を保存
                    nSaveUndoCursorIndex = ((MaskedTextBox)ActiveControl).SelectionStart;
                    // The undo step stores the current text, caret and selection length so the
                    // redo step can restore all three. Afterwards the field shows the saved value
                    // with the caret at 0, and the flag is cleared so the next Ctrl+Z redoes.
                    nSaveUndoSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength;
                    // 前回保存された値をセットして表示してみる
                    ((MaskedTextBox)ActiveControl).Text = sSaveUndoDateYearInfo;
                    ((MaskedTextBox)ActiveControl).Select(0, 0);
                    bBackFristSave = false;
                }
                // Redo にする
                else if (!bBackFristSave)
                {
                    // 戻す前の値をセットする
                    ((MaskedTextBox)ActiveControl).Text = sSaveUndoEditDateYearInfo;
                    // Setting Text resets the caret, so the saved caret and selection are
                    // reapplied through BeginInvoke, after the current key message is finished.
                    // The lambda reads ActiveControl when it runs. Setting the flag back to true
                    // makes repeated Ctrl+Z alternate: undo, redo, undo.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        // 保存しておいたカーソル位置にカーソルをセットする
                        ((MaskedTextBox)ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                    }));
                    bBackFristSave = true;
                }
            }

            // Modifiers are not checked at this switch, so for example Shift+F5 runs OnTWNDF5
            // after the Shift block above has already run. Ctrl+Z has no case here and does
            // nothing further.
            switch (e.KeyCode)
            {
                // F1
                case Keys.F1:
                    // F1 to F9, F11 and F12 each forward straight to their OnTWNDF method, with no
                    // modifier check and without suppressing the key.
                    OnTWNDF1();
                    break;
                // F2
                case Keys.F2:
                    OnTWNDF2();
                    break;
                // F3
                case Keys.F3:
                    OnTWNDF3();
                    break;
                // F4
                case Keys.F4:
                    OnTWNDF4();
                    break;
                // F5
                case Keys.F5:
                    OnTWNDF5();
                    break;
                // F6
                case Keys.F6:
                    OnTWNDF6();
                    break;
                // F7
                case Keys.F7:
                    OnTWNDF7();
                    break;
                // F8
                case Keys.F8:
                    OnTWNDF8();
                    break;
                // F9
                case Keys.F9:
                    OnTWNDF9();
                    break;
                // F10
                case Keys.F10:
                    // 入力状態にする
                    if (pnInputFrame.Visible)
                    {
                        // Both Common calls receive the same panels, grid, label and group box.
                        // Which one runs depends only on pnInputFrame.Visible at the moment of the
                        // press.
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    // 表示状態にする
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    // Marks F10 as handled so the focused control does not also process it after
                    // the mode switch.
                    e.SuppressKeyPress = true;
                    break;
                // F11
                case Keys.F11:
                    OnTWNDF11();
                    break;
                // F12
                case Keys.F12:
                    OnTWNDF12();
                    break;

                // Tab
                case Keys.Tab:
                    // Shift+Tab with an enabled grid steps one row up, the same way the Up key
                    // does. The current cell moves to column 0 of the current row, nGrdRowIdx is
                    // set to the row above, and grdTWND_SelectionChanged is called directly with a
                    // null event argument to act on that stored index. On row 0 the stored value
                    // is -1.
                    if (e.Shift)
                    {
                        if (grdTWND.Enabled)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    else
                    {
                        // Plain Tab always calls GridRowMoveDown, whether or not the grid is
                        // enabled, and the key is not suppressed.
                        GridRowMoveDown();
                    }
                    break;
                // Esc
                case Keys.Escape:
                    // 閉じるを有効状態の場合
                    if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                    {
                        // The three checks are separate ifs, not an else chain. The first two
                        // exclude each other, because one needs pnFunctionBarInput hidden and the
                        // other needs it visible. The copy/move reset below can still run in the
                        // same press as Close.
                        Close();
                    }
                    // 編集中は編集状態のみ省く
                    if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                    {
                        // bEscFrameInput is set before the click, so it is already true while the
                        // F11 input button's click handler runs. When Combo0's list is open, Esc
                        // is left to close the list and does not also leave editing.
                        bEscFrameInput = true;
                        btnF11Input.PerformClick();
                    }
                    // ファンクションメニューを元に戻す
                    if (pnFunctionBarDisp.Visible)
                    {
                        // コピー・移動モードを解除
                        bCopyOrMove = false;
                        // Ending copy/move mode clears bCopyOrMove and also stops and disables
                        // Dotimer. The F5 and F6 checks are independent, so each button whose
                        // caption is "貼り付け" gets its own unmask mode. SetGridBackground with 1
                        // runs every time this block runs.
                        Dotimer.Stop();
                        Dotimer.Enabled = false;
                        // F5=貼り付けの場合ファンクションキーを元に戻す
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }
                        // F6=貼り付けの場合ファンクションキーを元に戻す
                        if (btnF6Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }
                        Common.SetGridBackground(grdTWND, 1);
                    }
                    break;
                // Enter/Return
                case Keys.Return:
                    // Suppressed before any branch, so even the paths that break early keep Enter
                    // from reaching the focused control.
                    e.SuppressKeyPress = true;
                    // グリッドが有効であれば新規行はF3、それ以外はF2を実行する
                    if (grdTWND.Enabled)
                    {
                        // A row index equal to lstData.Count is the row just past the last data
                        // item, and it goes to OnTWNDF3; any earlier row goes to OnTWNDF2.
                        // Example: with 5 items, rows 0 to 4 call F2 and row 5 calls F3.
                        // CurrentRow must not be null. The input-frame block below is a separate
                        // if, so it can run in the same press if the frame is visible by then.
                        int nGridRow = grdTWND.CurrentRow.Index;
                        if (nGridRow == lstData.Count)
                        {
                            OnTWNDF3();
                        }
                        else
                        {
                            OnTWNDF2();
                        }
                        // グリッドサイズ変更
                        InputControls_SizeChange();
                    }
                    // 入力状態がおかしい場合
                    if (pnInputFrame.Visible == true)
                    {
                        // 正常入力状態に戻す
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        // Shift + Enter の場合は前の入力項目へ移動
                        if (e.KeyData == (Keys.Shift | Keys.Return))
                        {
                            // 金額の編集中であれば登録を行う
                            if (ActiveControl.Name.Equals(cTxtMoney.Name))
                            {
                                // Shift+Enter is matched on the exact KeyData, so Ctrl+Shift+Enter
                                // does not qualify. In the money field, matched by control name,
                                // Shift+Enter saves through OnTWNDF12 instead of moving back.
                                OnTWNDF12();
                                break;
                            }
                            // Enterキー移動による他のボタン押下を防止
                            Control sendders = (Control)sender;
                            // Focus moves backwards among tab stops inside the sender and wraps
                            // from the first field to the last. Focus is then called on the sender
                            // itself.
                            sendders.SelectNextControl(ActiveControl, forward: false, tabStopOnly: true, nested: true, wrap: true);
                            sendders.Focus();

                            break;
                        }
                        // ｶﾚﾝﾀﾞｰ表示中の場合は次の入力位置へ飛ばさない
                        if (monthCalendar.Visible)
                        {
                            // While the calendar is visible, Enter confirms the date through
                            // monthCalendar_DateSelected with a null event argument instead of
                            // moving to the next field.
                            monthCalendar_DateSelected(monthCalendar, null);
                            break;
                        }

                        // 所得の種類で最後の項目が選択されている場合はダイアログを表示する
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // 編集モード
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            // This path runs when Combo0's last item is selected. It passes Combo0
                            // by ref to Common.ShowN020Dialog together with nCbxKindID,
                            // strLastCbxKindData and 16. The function bar is masked for input
                            // before the call and unmasked after it. Focus then moves forward
                            // through this form's own SelectNextControl, not the sender's.
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "所得の種類", strLastCbxKindData, 16);
                            // 非編集モード
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                            SelectNextControl(ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
                            break;
                        }

                        // Enterｷｰでの移動処理
                        var sendder = (Control)sender;
                        // Forward moves wrap from the last tab stop to the first. If focus lands
                        // on imMask0 after the move, OnTWNDF12 runs, so stepping into that field
                        // with Enter also triggers the F12 action.
                        sendder.SelectNextControl(ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
                        sendder.Focus();

                        if (imMask0.Focused)
                        {
                            OnTWNDF12();
                        }

                    }
                    break;
                // Del
                case Keys.Delete:
                    // マスク＆日付入力の場合は文字の削除
                    if (ActiveControl is MaskedTextBox)
                    {
                        // Delete in a MaskedTextBox does not use the control's own deletion. The
                        // editing paths suppress the key and rewrite Text themselves, blanking
                        // characters instead of removing them so the separators keep their
                        // positions.
                        int nSelectionIndex = 0;
                        int nSelectionLength = 0;

                        // 「Alt + Delete」 何もしない
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // 「shift + Delete」 カット操作
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            string strCutText = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strCutText))
                            {
                                // Shift+Delete copies the selection first and then falls through
                                // to the same blanking below; the two steps together act as a cut.
                                Clipboard.SetText(strCutText);
                            }
                        }

                        // 現在のカーソル位置を取得
                        nSelectionIndex = ((MaskedTextBox)ActiveControl).SelectionLength == 0 && e.KeyCode == Keys.Back ?
                                                                                ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        // 削除文字数
                        nSelectionLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

                        // 区切り文字の位置または範囲外の場合はカーソル位置のみ設定する
                        if (nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/")
                                 || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".")
                                 || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/")
                                 || nSelectionIndex < 0
                                 || ((MaskedTextBox)ActiveControl).Text.Length <= nSelectionIndex)
                        {
                            // Here the key is Delete, so the start index is SelectionStart itself
                            // and the count is the selection length, or 1 if nothing is selected.
                            // Nothing is blanked when two conditions hold: the index sits on the
                            // first or last '/' or the first '.', or lies outside the text; and no
                            // more than one character is selected. In that case the caret is
                            // placed at the index, clamped to 0, bTextChange is still set and the
                            // key is swallowed. Example: in 2024/05/10 with the caret at 4, Delete
                            // leaves the text unchanged.
                            if (!(((MaskedTextBox)ActiveControl).SelectionLength > 1))
                            {
                                if (nSelectionIndex < 0)
                                {
                                    nSelectionIndex = 0;
                                }
                                ((MaskedTextBox)ActiveControl).SelectionStart = nSelectionIndex;
                                bTextChange = true;
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        // 範囲チェック
                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectionIndex)
                        {
                            // 文字変換用
                            var strDateText = ((MaskedTextBox)ActiveControl).Text;
                            // The text is copied into a StringBuilder so characters can be
                            // replaced one by one at fixed positions.
                            StringBuilder strWord = new StringBuilder(strDateText);

                            int nWorkSelectionIndex = nSelectionIndex;

                            // 「Ctrl + Del」 年月日単位で削除
                            if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control))
                                 && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
                            {
                                // Ctrl+Delete, with or without Shift, and no selection blanks two
                                // characters from the caret. When ADX8Dlg.bWareki is false and the
                                // caret is before position 2, the count grows to reach position 4.
                                // Caret 0 gives a count of 4 and caret 1 gives 3, so the
                                // four-character first field is blanked. Caret 5 blanks positions
                                // 5 and 6.
                                nSelectionLength = 2;
                                if (!ADX8Dlg.bWareki && nSelectionIndex < 2)
                                {
                                    nSelectionLength += 2 - nSelectionIndex;
                                }
                            }

                            // カーソルの次の文字を "空白"と置き換える
                            for (int nLoop = 0; nLoop < nSelectionLength; nLoop++)
                            {
                                // Separators '.' and '/' are skipped but still counted, so a range
                                // that crosses one blanks one fewer digit. In 2024/05/10,
                                // Ctrl+Delete at caret 6 blanks only position 6, because position
                                // 7 holds '/'. Positions past the end are ignored, so the loop
                                // cannot run off the text.
                                if (nWorkSelectionIndex >= 0
                                      && nWorkSelectionIndex < strWord.Length
                                      && strWord[nWorkSelectionIndex] != '.'
                                      && strWord[nWorkSelectionIndex] != '/')
                                {
                                    strWord[nWorkSelectionIndex] = ' ';
                                }
                                nWorkSelectionIndex++;
                            }
                            // カーソル位置と文字列をセット
                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(strWord.ToString());
                            ((MaskedTextBox)ActiveControl).Select(nSelectionIndex, 0);
                            // The caret has just been put back at the start index, so after Delete
                            // it stays where it was. bTextChange records the edit for Ctrl+Z, and
                            // suppression keeps the control from deleting a second time.
                            bTextChange = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    // ただの表示行削除
                    else
                    {
                        // Outside a MaskedTextBox, Delete runs the same OnTWNDF4 as the F4 key.
                        OnTWNDF4();
                    }
                    break;
                // ←
                case Keys.Left:
                    // 入力状態が正常であることの判定
                    if (pnInputFrame.Visible)
                    {
                        // 「←」 選択中の年月日を切り替える
                        if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            // Plain Left with a field selected in imMask0 moves the selection to
                            // the previous date field and wraps around. With ADX8Dlg.bWareki true
                            // the fields start at 0, 2 and 5, and the cycle is 5 to 2 to 0 to 5.
                            // With it false the fields are (0,4) and (5,2), and Left swaps between
                            // them. Only imMask0's selection is read, whichever MaskedTextBox is
                            // active. A selection starting anywhere else, such as 8, posts
                            // nothing.
                            if (imMask0.SelectionLength > 0)
                            {
                                switch (imMask0.SelectionStart)
                                {
                                    case 0:
                                        // BeginInvoke applies the new selection after the control
                                        // has handled the arrow itself; the control's own caret
                                        // move would otherwise replace it. The key is not
                                        // suppressed.
                                        BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(5, 2); })); break;
                                    case 2:
                                        if (ADX8Dlg.bWareki) { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(0, 1); })); } break;
                                    case 5:
                                        if (ADX8Dlg.bWareki) { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(2, 2); })); }
                                        else { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(0, 4); })); }
                                        break;
                                }
                            }
                            // This break leaves the outer switch, so a MaskedTextBox with no
                            // modifiers never reaches GridRowMoveUp, with or without a selection.
                            break;
                        }
                        // 「Ctrl + ←」 入力位置を前の区切りへ移動
                        else if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Left first collapses any selection to its start. With no
                            // selection and the caret between 0 and 10, it jumps to the start of
                            // the previous field. Caret 9 or 10 goes to 8, and caret 6 to 8 goes
                            // to 5. Caret 3 to 5 goes to 2 when ADX8Dlg.bWareki is true, and
                            // anything else goes to 0. Example: caret 7 goes to 5; caret 5 with
                            // the flag false goes to 0.
                            int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                            // 範囲選択を解除
                            if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                            {
                                BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0); }));
                            }
                            else if ((nSelectionStart >= 0) && (nSelectionStart <= 10))
                            {
                                // nSelectionStart is captured before BeginInvoke, so the posted
                                // code uses the caret position from the moment of the key press.
                                // ActiveControl is read when the posted code runs.
                                BeginInvoke(new MethodInvoker(() =>
                                {
                                    // 現在のカーソル位置を確認してカーソル位置を移動
                                    if (nSelectionStart > 8)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(8, 0);
                                    }
                                    else if (nSelectionStart > 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(5, 0);
                                    }
                                    else if (ADX8Dlg.bWareki && (nSelectionStart > 2) && nSelectionStart <= 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(2, 0);
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(0, 0);
                                    }
                                }));

                            }
                            break;
                        }
                        // 以下コンボ表示時の動作
                        else if (ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            // Comboの時に関した動作
                            e.SuppressKeyPress = true;
                            // Plain Left in Combo0 is suppressed so the list does not step to
                            // another item, and focus jumps back to imMask0. Any other ComboBox is
                            // also suppressed but then reaches GridRowMoveUp.
                            if (Combo0.Focused)
                            {
                                imMask0.Focus();
                                break;
                            }
                        }
                        // 以下移動用テキストボックス(cTxtMoney)カーソルが文頭の時
                        else if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0 && Control.ModifierKeys == Keys.None)
                        {
                            // In cTxtMoney with the caret at the very start, Left moves focus to
                            // Combo0. With the caret further in, or in another TextBox, the chain
                            // ends and GridRowMoveUp runs.
                            if (cTxtMoney.Focused)
                            {
                                Combo0.Focus();
                                break;
                            }
                        }
                    }
                    // 上へ移動
                    GridRowMoveUp();
                    break;
                // →
                case Keys.Right:
                    // 入力状態が正常であることの判定
                    if (pnInputFrame.Visible)
                    {
                        // 「→」 選択中の年月日を切り替える
                        if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            // Plain Right cycles the selection forward. With ADX8Dlg.bWareki true
                            // the order is 0 to 2 to 5 to 0, and each selection is two characters
                            // except the one-character field at 0. With the flag false, (0,4) and
                            // (5,2) swap. As with Left, a selection at 8 or no selection posts
                            // nothing, and the break keeps GridRowMoveDown from running.
                            if (imMask0.SelectionLength > 0)
                            {
                                switch (imMask0.SelectionStart)
                                {
                                    case 0:
                                        if (ADX8Dlg.bWareki) { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(2, 2); })); }
                                        else { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(5, 2); })); }
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki) { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(5, 2); })); } break;
                                    case 5:
                                        if (ADX8Dlg.bWareki) { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(0, 1); })); }
                                        else { BeginInvoke(new MethodInvoker(() => { imMask0.Focus(); imMask0.Select(0, 4); })); }
                                        break;
                                }
                            }
                            break;
                        }
                        // 「Ctrl + →」 入力位置を次の区切りへ移動
                        else if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Right collapses a selection to its end, which is start plus
                            // length. With no selection and the caret in 0 to 10, it jumps to the
                            // start of the next field. That is 2 if the flag is true and the caret
                            // is before 2. Otherwise it is 5 for a caret below 5, 8 for a caret
                            // below 8, and 10 for anything else. Examples: caret 6 goes to 8,
                            // caret 9 goes to 10, and caret 0 with the flag false goes to 5.
                            int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                            // 範囲選択を解除
                            if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                            {
                                nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0); }));
                            }
                            else if ((nSelectionStart >= 0) && (nSelectionStart <= 10))
                            {
                                BeginInvoke(new MethodInvoker(() =>
                                {
                                    // 現在のカーソル位置を確認してカーソル位置を移動
                                    if (ADX8Dlg.bWareki && (nSelectionStart < 2))
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 2;
                                    }
                                    else if (nSelectionStart < 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 5;
                                    }
                                    else if (nSelectionStart < 8)
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 8;
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 10;
                                    }
                                }));
                            }
                            break;
                        }
                        // 以下コンボ表示時の動作
                        else if (ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            // Comboの時に関した動作
                            e.SuppressKeyPress = true;
                            // Plain Right in Combo0 moves to cTxtMoney, and Right at the end of
                            // cTxtMoney moves back to imMask0. Together with Left, this walks
                            // imMask0, Combo0 and cTxtMoney as a ring.
                            if (Combo0.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                        }
                        // 以下移動用テキストボックス(cTxtMoney)カーソルが文末の時
                        else if (ActiveControl is TextBox
                                     && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length
                                            || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length)
                                     && Control.ModifierKeys == Keys.None)
                        {
                            // The end test accepts either a selection covering all the text or a
                            // caret at Text.Length. An empty cTxtMoney passes both.
                            if (cTxtMoney.Focused)
                            {
                                imMask0.Focus();
                                break;
                            }
                        }
                    }
                    // 下へ移動
                    GridRowMoveDown();
                    break;
                // ↑
                case Keys.Up:
                    // グリッドの行が存在しているかどうかの判定
                    if (!e.Control && grdTWND.Enabled && lstData.Count > 0)
                    {
                        // This grid step runs only when Ctrl is not held, the grid is enabled and
                        // lstData has items. It runs before, and independently of, the input-frame
                        // checks below. Example: current row 3 stores 2 in nGrdRowIdx before
                        // grdTWND_SelectionChanged is called.
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        grdTWND_SelectionChanged(grdTWND, null);
                    }

                    // 入力状態が正常であることの判定
                    if (pnInputFrame.Visible == true)
                    {
                        // 「↑」 日付入力では何もしない
                        if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            // Plain Up in a date field is suppressed, so the field itself does not
                            // react; the grid step above has already run.
                            e.SuppressKeyPress = true;
                        }
                        // 「Ctrl + ↑」 入力位置を前の区切りへ移動
                        else if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Up repeats Ctrl+Left exactly: the same collapse to start and
                            // the same backward field jumps. Because of the !e.Control test above,
                            // it does not move the grid.
                            int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                            // 範囲選択を解除
                            if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                            {
                                BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0); }));
                            }

                            else if ((nSelectionStart >= 0) && (nSelectionStart <= 10))
                            {
                                BeginInvoke(new MethodInvoker(() =>
                                {
                                    // 現在のカーソル位置を確認してカーソル位置を移動
                                    if (nSelectionStart > 8)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(8, 0);
                                    }
                                    else if (nSelectionStart > 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(5, 0);
                                    }
                                    else if (ADX8Dlg.bWareki && (nSelectionStart > 2) && nSelectionStart <= 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(2, 0);
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(0, 0);
                                    }
                                }));
                            }
                        }
                        // 金額入力の場合
                        else if (ActiveControl is ControlHelper.CurrencyTextBox)
                        {
                            // Up is suppressed in a CurrencyTextBox.
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // ↓
                case Keys.Down:
                    // グリッドの行を下へ移動
                    if (!e.Control && grdTWND.Enabled)
                    {
                        // The stored index is the row below: row 3 stores 4. On the last row it
                        // points one past the end.
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                        grdTWND_SelectionChanged(grdTWND, null);
                    }

                    // 入力状態が正常であることの判定
                    if (pnInputFrame.Visible == true)
                    {
                        // 金額入力の場合 「Alt + ↓」 で電卓を表示
                        if (ActiveControl is ControlHelper.CurrencyTextBox)
                        {
                            // Alt+Down opens the calculator through OpenCalculator. Down is
                            // suppressed in a CurrencyTextBox with or without Alt.
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                OpenCalculator();
                            }
                            e.SuppressKeyPress = true;
                        }
                        // 「↓」 日付入力では何もしない
                        else if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                        }
                        // 「Ctrl + ↓」 入力位置を次の区切りへ移動
                        else if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Down repeats Ctrl+Right: it collapses a selection to its end,
                            // or jumps forward to 2, 5, 8 or 10.
                            int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                            // 範囲選択を解除
                            if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                            {
                                nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0); }));
                            }
                            else if ((nSelectionStart >= 0) && (nSelectionStart <= 10))
                            {
                                BeginInvoke(new MethodInvoker(() =>
                                {
                                    // 現在のカーソル位置を確認してカーソル位置を移動
                                    if (ADX8Dlg.bWareki && (nSelectionStart < 2))
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 2;
                                    }
                                    else if (nSelectionStart < 5)
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 5;
                                    }
                                    else if (nSelectionStart < 8)
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 8;
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)ActiveControl).SelectionStart = 10;
                                    }
                                }));
                            }
                        }
                    }
                    break;
                // BackSpace
                case Keys.Back:
                    // マスク＆日付入力の場合は文字の削除
                    if (ActiveControl is MaskedTextBox)
                    {
                        // Backspace in a MaskedTextBox also blanks characters instead of removing
                        // them, and it targets the character before the caret. Alt+Backspace is
                        // only swallowed.
                        int nSelectionIndex = 0;
                        int nSelectionLength = 0;

                        // 「Alt + BackSpace」 何もしない
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // TextBox where you can select the whole text:
                        if (((MaskedTextBox)ActiveControl).SelectionLength == ((MaskedTextBox)ActiveControl).TextLength)
                        {
                            ((MaskedTextBox)ActiveControl).Text = string.Empty;
                            // A selection covering the whole TextLength clears Text outright. This
                            // path breaks without suppressing the key.
                            bTextChange = true;
                            break;
                        }

                        // 現在のカーソル位置を取得
                        nSelectionIndex = ((MaskedTextBox)ActiveControl).SelectionLength == 0 && e.KeyCode == Keys.Back ?
                                                                                ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        // 削除文字数
                        nSelectionLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

                        // カーソルの移動(負の値、または最大文字数を超えている)
                        if (nSelectionIndex < 0 || ((MaskedTextBox)ActiveControl).Text.Length <= nSelectionIndex)
                        {
                            // With no selection the index is one before the caret; with a
                            // selection it is the selection start, and the count is the selection
                            // length or 1. At caret 0 the index is -1, so the caret stays at 0 and
                            // nothing is blanked. Because the key is Backspace, SelectionStart
                            // gets the index itself, not the index plus the count.
                            if (!(((MaskedTextBox)ActiveControl).SelectionLength > 1))
                            {
                                if (nSelectionIndex < 0)
                                {
                                    nSelectionIndex = 0;
                                }
                                ((MaskedTextBox)ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? nSelectionIndex : nSelectionIndex + nSelectionLength;
                                bTextChange = true;
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }
                        // char == 'スラッシュ' || char == 'ドット' の場合はカーソルを左に一つずらす
                        if (nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/")
                                 || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".")
                                 || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                        {
                            // When the target is a separator and nothing is selected, the index
                            // steps one further left onto the digit before it. Example: in
                            // 2024/05/10 with the caret at 5, position 4 is '/', so position 3 is
                            // blanked and the caret ends at 3. A one-character selection on a
                            // separator is collapsed first, and with Ctrl the index also steps
                            // left once.
                            if (((MaskedTextBox)ActiveControl).SelectionLength == 0)
                            {
                                nSelectionIndex--;
                            }
                            if (((MaskedTextBox)ActiveControl).SelectionLength == 1)
                            {
                                ((MaskedTextBox)ActiveControl).SelectionLength = 0;
                                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control))
                                {
                                    nSelectionIndex--;
                                }
                            }
                        }

                        // 「Ctrl + BackSpace」 年月日単位で削除
                        if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
                        {
                            // Ctrl, Shift or Ctrl+Shift Backspace with no selection deletes by
                            // field. With ADX8Dlg.bWareki true, or an index past 4, it blanks two
                            // characters ending at the index; if that start lands on a separator,
                            // it shifts right and blanks one. Otherwise it blanks from 0 through
                            // the index. Examples in 2024/05/10: caret 7 blanks 5 and 6, caret 10
                            // blanks 8 and 9, caret 3 blanks 0 to 2, caret 5 blanks the year 0 to
                            // 3, and caret 6 blanks only 5.
                            if (ADX8Dlg.bWareki || nSelectionIndex > 4)
                            {
                                nSelectionLength = 2;
                                if (nSelectionIndex > 0)
                                {
                                    nSelectionIndex--;
                                }
                                // ここに入る日付は年月日の位置
                                if (nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/")
                                         || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".")
                                         || nSelectionIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                                {
                                    nSelectionIndex++;
                                    nSelectionLength--;
                                }
                            }
                            else
                            {
                                nSelectionLength = nSelectionIndex + 1;
                                nSelectionIndex = 0;
                            }
                        }
                        // 範囲チェック
                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectionIndex)
                        {
                            // 文字変換用
                            var strDateText = ((MaskedTextBox)ActiveControl).Text;

                            // This is the same blanking loop as Delete: separators are skipped but
                            // counted, and positions outside the text are ignored. The caret ends
                            // at the start index, which for a plain Backspace is one left of where
                            // it was.
                            StringBuilder strWord = new StringBuilder(strDateText);
                            // カーソルの次の文字を "空白"と置き換える
                            for (int nLoop = nSelectionIndex, nLoop2 = 0; nLoop2 < nSelectionLength; nLoop2++)
                            {
                                if (nLoop >= 0
                                      && nLoop < strWord.Length
                                      && strWord[nLoop] != '.'
                                      && strWord[nLoop] != '/')
                                {
                                    strWord[nLoop] = ' ';
                                }
                                nLoop++;
                            }
                            // カーソル位置と文字列をセット
                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(strWord.ToString());
                            ((MaskedTextBox)ActiveControl).Select(nSelectionIndex, 0);
                            bTextChange = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // Ctrl + h
                case Keys.H:
                    if ((ActiveControl is MaskedTextBox) && Control.ModifierKeys == Keys.Control)
                    {
                        e.SuppressKeyPress = true;
                        // Ctrl+H in a date field is swallowed and a Backspace is queued with
                        // SendKeys. The keystroke then comes back through the Backspace case
                        // above.
                        SendKeys.Send("{BACKSPACE}");
                    }
                    break;
                // C
                case Keys.C:
                    // 「Ctrl + c」コピー
                    if (e.Control)
                    {
                        // ｺﾋﾟｰまたは移動モードでの処理
                        if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                        {
                            // Ctrl+C first presses F5 when it shows "コピー" in the display bar.
                            // Separately, it copies a date field's selection to the clipboard and
                            // suppresses the field's own copy. An empty selection leaves the
                            // clipboard as it was.
                            btnF5Disp.PerformClick();
                        }
                        // 入力コントロールの場合
                        if (ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;
                            string strSelectedText = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strSelectedText))
                            {
                                Clipboard.SetText(strSelectedText);
                            }
                        }
                    }
                    break;
                // X
                case Keys.X:
                    // 「Ctrl + x」カット・切り取り
                    if (e.Control)
                    {
                        // ｺﾋﾟｰまたは移動モードでの処理
                        if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                        {
                            // Ctrl+X presses F6 when it shows "移動". In a date field the selection
                            // is copied, and a Delete queued with SendKeys comes back through the
                            // Delete case to blank characters.
                            btnF6Disp.PerformClick();
                        }
                        // 入力コントロールの場合
                        if (ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;
                            string strSelectedText = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strSelectedText))
                            {
                                Clipboard.SetText(strSelectedText);
                            }
                            // 切り取りのため一文字消去
                            SendKeys.Send("{DEL}");
                        }
                    }
                    break;
                // V
                case Keys.V:
                    // 「Ctrl + v」貼り付け
                    if (e.Control)
                    {
                        // ｺﾋﾟｰまたは移動モードでの処理
                        if (pnFunctionBarDisp.Visible)
                        {
                            // Ctrl+V acts here only through the display bar, and it prefers F5
                            // over F6 when both show "貼り付け". The key is not suppressed, so the
                            // focused control still receives it.
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                btnF5Disp.PerformClick();
                            }
                            else if (btnF6Disp.Text == "貼り付け")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                    }
                    break;
                // 「0」
                case Keys.D0:
                case Keys.NumPad0:
                    // A digit from either the top row or the numeric pad is passed to
                    // Common.SetComboSelectedByKeyCode as the NumPad code, so both rows pick the
                    // same item. This happens only while Combo0 has focus, and the key itself is
                    // not suppressed. A and the pad decimal point below work the same way with
                    // their own codes.
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    break;
                // 「1」
                case Keys.D1:
                case Keys.NumPad1:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    break;
                // 「2」
                case Keys.D2:
                case Keys.NumPad2:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    break;
                // 「3」
                case Keys.D3:
                case Keys.NumPad3:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    break;
                // 「4」
                case Keys.D4:
                case Keys.NumPad4:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    break;
                // 「5」
                case Keys.D5:
                case Keys.NumPad5:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    break;
                // 「6」
                case Keys.D6:
                case Keys.NumPad6:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    break;
                // 「7」
                case Keys.D7:
                case Keys.NumPad7:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    break;
                // 「8」
                case Keys.D8:
                case Keys.NumPad8:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    break;
                // 「9」
                case Keys.D9:
                case Keys.NumPad9:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    break;
                // 「A」
                case Keys.A:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                    }
                    break;
                // 「.」
                case Keys.Decimal:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                    }
                    break;
                // 「Insert」 行追加
                case Keys.Insert:
                    // Insert presses F7 when pnInputFrame is hidden. The Ctrl check after it is
                    // separate, so Ctrl+Insert on a hidden frame both presses F7 and copies if a
                    // date field is active.
                    if (!pnInputFrame.Visible)
                    {
                        btnF7Disp.PerformClick();
                    }
                    // 「Ctrl + Insert」コピー
                    if (e.Control)
                    {
                        // 入力コントロールの場合
                        if (ActiveControl is MaskedTextBox)
                        {
                            // Ctrl+Insert copies a date field's selection the same way Ctrl+C
                            // does, without touching F5.
                            e.SuppressKeyPress = true;
                            string strSelectedText = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strSelectedText))
                            {
                                Clipboard.SetText(strSelectedText);
                            }
                        }
                    }
                    break;
                // Home
                case Keys.Home:
                    // In the input row, Ctrl+Home moves focus to imMask0 and swallows the key only
                    // when leaving Combo0. Otherwise, while grdInputControls is hidden, nGrdRowIdx
                    // is set to 0 and the grid selection is cleared before
                    // grdTWND_SelectionChanged acts on it.
                    if (e.Control)
                    {
                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }
                            imMask0.Focus();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    break;
                // End
                case Keys.End:
                    // Ctrl+End mirrors Ctrl+Home: focus goes to cTxtMoney, or nGrdRowIdx becomes
                    // RowCount - 1, so 6 rows give 5. RowCount counts every grid row, whatever
                    // lstData holds.
                    if (e.Control)
                    {
                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }
                            cTxtMoney.Focus();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            nGrdRowIdx = grdTWND.RowCount - 1;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    break;
                // Space
                case Keys.Space:
                    // Space in Combo0 toggles its drop-down list open or closed.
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
                    if (ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                    {
                        // マンスカレンダーを表示
                        pnMonthCalendar.Visible = true;
                        // The text is saved before the calendar is set and written back
                        // afterwards, so the field keeps exactly what was typed.
                        string strDateText = ActiveControl.Text;

                        pnMonthCalendar.Left = grdInputControls.Left;

                        // 入力中の日付をカレンダーに設定
                        List<int> nDateValue = Common.GetDateValue(ActiveControl.Text);
                        // The list from GetDateValue is read as year, month and day and built as a
                        // Gregorian date. The three values must form a valid date, or the DateTime
                        // constructor throws.
                        monthCalendar.SetDate(new DateTime(nDateValue[0], nDateValue[1], nDateValue[2], new GregorianCalendar()));
                        ActiveControl.Text = strDateText;
                        // The panel lines up with grdInputControls on the left. Vertically, its
                        // bottom edge overlaps the input frame by the header height: a frame top
                        // of 400, a panel height of 180 and a header of 25 give a top of 245 and a
                        // bottom of 425.
                        pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.ColumnHeadersHeight;
                        pnMonthCalendar.BringToFront();
                        // With focus on the calendar, later presses see a MonthCalendar as
                        // ActiveControl: Space is swallowed there, and Shift returns focus to the
                        // field named in strLastFocusControl.
                        monthCalendar.Focus();
                    }
                    // カレンダーから日付けを選択
                    else if (ActiveControl is MonthCalendar)
                    {
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }
    }
}
