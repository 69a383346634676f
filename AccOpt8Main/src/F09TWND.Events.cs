/*
 * Handles the user events of the F09TWND form: menu items, the function-bar buttons, the input
 * frame's combo boxes and text boxes, the pop-up calendar and the check image. The grid grdTWND
 * shows each record of lstData across two grid rows, so handlers turn a grid row index into a list
 * index by halving it, and the sum of the records' money is kept in nTotalValue and shown in
 * lblTotal. Handlers share form fields such as strLastFocusControl, bFirstClickTextBox,
 * bEscFrameInput, bCopyOrMove and objCopyOrMoveData, so their order matters: a Leave handler
 * records the control name that SetDateTime, TWND_Deactivate or the overflow text box later look
 * up with Controls.Find. Copy and move take two clicks of the same button, the first storing the
 * chosen record and the second, once the button shows the paste label, inserting it through
 * F09T_BLL and reloading lstData from the database. Around the modal dialogs the function bar is
 * masked with SetMaskFunctionBar and unmasked once they close.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using PelteTo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F09TWND : Form
    {
        /// <summary>
        /// 並び替えを行います。
        /// </summary>
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            // 選択行によって、ソートを行います。
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 並び替えを行います。
        /// </summary>
        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            // 選択行によって、ソートを行います。
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// その他行のチェックの状態を切り替えます。
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Flips bHokaCheck and then redraws; both branches call DrawLastIndexImage after the
            // flag changes, so the image matches the new state.
            if (bHokaCheck)
            {
                bHokaCheck = false;
                DrawLastIndexImage();
            }
            else
            {
                bHokaCheck = true;
                DrawLastIndexImage();
            }
        }

        /// <summary>
        /// [MouseClick]イベントが発生した時に、発生します。
        /// チェックボックスの状態を保存します。
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click acts here, and it does not call PtbxHoka_Change directly: focus
            // moves to btnF3Input first, then that button's click is raised.
            if (e.Button == MouseButtons.Left)
            {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// イメージを表示させます。
        /// </summary>
        private void DrawLastIndexImage()
        {
            // The check resource is shown while bHokaCheck is true; a null Image leaves the box
            // blank. Invalidate makes the box repaint with the new image.
            if (bHokaCheck)
            {
                ptbxHoka.Image = Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        #region イベント Combo0,Combo2,Combo1
        /// <summary>
        /// 入力フレームの「種類」からフォーカスが外れた時に、コンボボックスのリストの一覧画面を表示させます。
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Restores the input-mode layout on leaving, unless the input frame is hidden or focus
            // moved to btnF8Shift.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            // Leaving ends the dropdown state and records this combo as the last focused control,
            // which later handlers look up by name.
            bDropdown = false;
            strLastFocusControl = Combo0.Name;

            // The list dialog is skipped when focus moved to one of the input-bar buttons F1, F2,
            // F3, F11 or F12, or when the frame is being left through bEscFrameInput, which is
            // then cleared.
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused
            && !btnF2Input.Focused && !bEscFrameInput)
            {
                // The last list item opens the list dialog; e.g. with 5 items, SelectedIndex 4
                // opens ShowN020Dialog, while index 0 to 3 is kept as strLastCbxKindData. An empty
                // list with no selection also matches, as -1 equals 0 - 1.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    // The function bar stays masked while the modal list dialog is open and is
                    // unmasked once it returns.
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false,
                          "種類", strLastCbxKindData, MAX_BYTE_16);
                    }
                    else
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false,
                          "種類", strLastCbxKindData, MAX_BYTE_16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Kept so the next ShowN020Dialog call receives the last real choice as its
                    // previous value.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // 入力枠を抜ける場合
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 入力フレームの「振込口座」からフォーカスが外れた時に、コンボボックスのリストの一覧画面を表示させます。
        /// </summary>
        private void Combo2_Leave(object sender, EventArgs e)
        {
            // Same flow as Combo0_Leave, with the bank list id nCbxBankID and strLastCbxBankData.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo2.Name;

            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused
            && !btnF2Input.Focused && !bEscFrameInput)
            {
                // The last item opens the list dialog; an empty list with SelectedIndex -1 also
                // matches.
                if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false,
                          "支払銀行名", strLastCbxBankData, MAX_BYTE_16);
                    }
                    else
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false,
                          "支払銀行名", strLastCbxBankData, MAX_BYTE_16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Remembered as the previous value for the next dialog call.
                    strLastCbxBankData = Combo2.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // 入力枠を抜ける場合
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 入力フレームの「振込先」からフォーカスが外れた時に、コンボボックスのリストの一覧画面を表示させます。
        /// </summary>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            // Same flow as Combo0_Leave, with the branch list id nCbxBranchID and
            // strLastCbxBranchData.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo1.Name;

            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused
            && !btnF2Input.Focused && !bEscFrameInput)
            {
                // The last item opens the list dialog; an empty list with SelectedIndex -1 also
                // matches.
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false,
                          "支払銀行支店名", strLastCbxBranchData, MAX_BYTE_16);
                    }
                    else
                    {
                        // コンボボックスのリストの一覧画面を呼び出す
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false,
                          "支払銀行支店名", strLastCbxBranchData, MAX_BYTE_16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Remembered as the previous value for the next dialog call.
                    strLastCbxBranchData = Combo1.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // 入力枠を抜ける場合
                bEscFrameInput = false;
            }
        }
        #endregion

        #region イベント CurrencyTextBox
        /// <summary>
        /// [CurrencyTextBox]にフォーカスが付いた時に、発生します。
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // Only the first entry after a Leave selects all text. The selection is posted with
            // BeginInvoke, so it runs after the current focus event has finished.
            if (bFirstClickTextBox)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    // The flag is cleared inside the posted call, so further Enter events before
                    // the next Leave keep the caret where it is.
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }

        /// <summary>
        /// [CurrencyTextBox]のフォーカスが外れた時に、発生します。
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms the select-all for the next entry and records this box as the last focused
            // control.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// [CurrencyTextBox]にテキストが変更された時に、発生します。
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // A minus sign anywhere in the text turns it red; e.g. "-1,000" is drawn red and
            // "1,000" black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Returnキーを押す時に、発生します。
        /// </summary>
        private void imText1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in imText1 runs the same action as F12 through OnTWNDF12.
            if (imText1.Focused && e.KeyCode == Keys.Return)
            {
                OnTWNDF12();
            }
        }
        #endregion Common.CurrencyTextBox

        #region イベント txtMaxByteLengthTextBox
        /// <summary>
        /// [TextChanged]イベントが発生する時に、発生します。
        /// 改行を取り除きます。
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text =
                ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// [MaxByteLengthTextBox]のフォーカスが外れた時に、発生します。
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms the first-click handling so the next Enter runs the overflow check again.
            bFirstClickTextBox = true;

            // フォーカス入った時にテキストの前方から見えるようにする。
            //  → Leave時に制御する必要 (気付きにくいので)。ここが一番無難...
            ((MaxByteLengthTextBox)sender).Select(0, 0);

            // This name is what txtMaxByteLengthSubTextBox_Leave and TWND_Deactivate later resolve
            // with Controls.Find.
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// [MaxByteLengthTextBox_Sub]のフォーカスが外れた時に、発生します。
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // Closing the overflow box: the bar is unmasked and the box's text is written back to
            // the control it was opened for.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            // strLastFocusControl still names the original text box here, so it is saved before
            // being replaced with the overflow box's own name.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

            // Controls.Find searches child controls at every depth, and [0] is read, so the saved
            // name must resolve to a control. Text is written back only when it differs, so
            // bMaxByteLengthTextBoxIsChange marks a real edit.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // Caret position and selection length are read before the box is hidden, then applied
            // to the original box in a posted call after focus has moved on.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            BeginInvoke((MethodInvoker)(() =>
            {
                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            // Re-armed so the original box runs its overflow check again when next entered.
            bFirstClickTextBox = true;

            // Both the pane and the text box are hidden; CreateMaxByteLengthTextBox shows them
            // again only when text overflows.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// [MaxByteLengthTextBox]にフォーカスが付く時に、発生します。
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Runs only on a first entry, and never when focus comes back from the overflow box
            // itself, which would reopen it at once.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                // The control left before this one is saved so it can still be named once this box
                // becomes the last focused control.
                strFocusBeforeLastFocusControl = strLastFocusControl;

                // Measures the text against the box and shows the overflow pane only when the text
                // is wider.
                CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overflow box and its pane take the original's TabIndex so tabbing
                    // continues from the same position.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    
                    // Called a second time after the TabIndex change; it lays out the pane again
                    // and resets bMaxByteLengthTextBoxIsChange to false.
                    CreateMaxByteLengthTextBox(sender);
                
                    // Focus moves to the overflow box only after this Enter event has finished.
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // Text fits: the original box keeps focus and selects its text once the event
                    // completes.
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Cleared so that focus moving back and forth does not reopen the pane until a
                // Leave sets it again.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// [MaxByteLengthTextBox]上にマウスのキーが離された時に、発生します。
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Triple-click selection: each MouseUp stops the timer, counts one click and restarts
            // a 500 ms window.
            _timer.Stop();

            _clicks++;

            // E.g. clicks at 0, 300 and 600 ms each restart the window, so the count reaches 3,
            // all text is selected and the count resets.
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();

                _clicks = 0;
            }

            // Also true right after a triple click, since the count was just set to 0, so the
            // timer starts again.
            if (_clicks < 3)
            {
                //500m/sで動作
                _timer.Interval = 500;
                _timer.Start();

                // When 500 ms pass with no further click, Tick stops the timer and clears the
                // count, so the next click starts again from one.
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// テキストボックスを表示する。
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            //文字列の幅を取得
            float fStrWidth = 0;
            //TextBoxの幅を取得
            float fTextBoxWidth = 0;
            //表示する幅を取得
            int nSubTextBoxWidth = 0;

            //テキストボックスに入っている文字列の幅を計算
            fStrWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);

            //テキストボックスの幅を取得
            fTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;

            //追加表示するテキストボックスの幅を計算
            nSubTextBoxWidth = (int)Math.Abs(fStrWidth - fTextBoxWidth);

            // The pane appears only when the measured text is wider than the box. E.g. text 180 px
            // wide in a 120 px box gives nSubTextBoxWidth 60, a pane 225 px wide, and a left edge
            // at Left - 60 - 45 + 2.
            if (fStrWidth > fTextBoxWidth)
            {
                // The bar stays masked while the pane is shown; txtMaxByteLengthSubTextBox_Leave
                // unmasks it.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                //画面の左上を原点にした時の座標に合わせて追加表示するテキストボックスを配置
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nSubTextBoxWidth - (int)(fStrWidth * 0.25) + 2;
                // The pane is 25% wider than the text; 7 px of it are later taken off the inner
                // text box for the shadow.
                paneMaxLengthSubTextBox.Width = (int)(fStrWidth * 1.25) ;
                // The pane is twice the control's height, leaving room around the taller inner
                // text box.
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;

                // If a pane placed below the control would pass the bottom of the primary screen's
                // working area, it goes above the control instead, offset by the font size plus 4
                // px. Top is built from the parent's Top plus the control's Top.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top +
                                                      ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top +
                                              ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }

                // A negative left edge, as with long text in a box near the left, is clamped to 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }

                // The inner text box sits 4 px inside the pane's left edge.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;

                // Centres the inner box vertically in the pane, using the box's height before the
                // new height is set below.
                txtMaxByteLengthSubTextBox.Top = (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2 + 
                                                    paneMaxLengthSubTextBox.Top;
                //パネルの影分（右側4px）を幅に含めて作成しているので、
                //ヘッダーテキストボックスの幅を影部分を考慮して小さくする
                txtMaxByteLengthSubTextBox.Width = (paneMaxLengthSubTextBox.Width - 7);

                //元のテキストボックスの設定値を使用する
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                // Font, byte limit and text come from the original box, so edits in the pane
                // follow the same limit.
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                // The new height is 1.25 times the original's; it is set after the centring above,
                // so the next layout uses it.
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                //文字列が変更されたかどうか
                bMaxByteLengthTextBoxIsChange = false;

                // Both are shown, and BringToFront keeps the text box on top of the other
                // controls.
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;

                //パネルを最前面に表示
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text fits: any previous text is cleared and both overflow controls are hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// フォームにフォーカスがない状態
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // If the form loses activation while the overflow box has focus, focus returns to the
            // original box, whose name txtMaxByteLengthTextBox_Leave stored when focus moved into
            // the pane. The cast means that name must belong to a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }
        #endregion

        /// <summary>
        /// 入力フレームの、コンボボックス下にフォーカスが付いた時に、[F2登録]ボタンを無効にします。
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // メニューバーのF2を制御する
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// 入力フレームの、コンボボックス下以外にフォーカスが付いた時に、[F2登録]ボタンを有効にします。
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // メニューバーのF2を制御する
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// [KeyDown]イベントが起きた時に、発生します。
        /// フォームのデフォルトのボタン(Returnキー)が動かないように、制御します。
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Returnキーを禁止
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress stops Return from reaching the control, so the form's default
                // button is not pressed.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// [DateSelected]イベントが発生した時に、発生します。
        /// 選択された日付をセットします。
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The date is applied through SetDateTime, which also hides the calendar.
            SetDateTime();
        }

        /// <summary>
        /// [DateSelected]イベントが発生した時に、発生します。
        /// 日付をセットする
        /// </summary>
        private void SetDateTime()
        {
            // 選択した日付を取得
            string strSelectDate = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);

            // 処理を行うmaskedTextboxのフォーカス制御
            if (strLastFocusControl == imMask0.Name)
            {
                // ToShortDateString follows the current culture; its slashes are stripped and
                // ConvertToDateTime rebuilds the value with "/". The date goes to whichever masked
                // box was last left.
                imMask0.Text = Common.ConvertToDateTime(strSelectDate,
                    Common.EDateType.EDateTypeSura, "/");

                // Focus returns to the box that opened the calendar.
                imMask0.Focus();
            }
            // Checked separately from imMask0; if neither name matches, the date is dropped and
            // only the calendar is hidden.
            if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Text = Common.ConvertToDateTime(strSelectDate,
                    Common.EDateType.EDateTypeSura, "/");

                imMask1.Focus();
            }
            // The calendar is hidden in every case once a date is picked.
            pnMonthCalendar.Visible = false;

            // Cleared after the programmatic Text change so it is not counted as a user edit.
            bTextChange = false;
        }

        /// <summary>
        /// カレンダー以外の箇所にフォーカスが付いた時に、
        /// カレンダーを非表示にする
        /// </summary>
        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            // Any loss of focus hides the calendar without setting a date.
            pnMonthCalendar.Visible = false;
        }

        #region 総合計欄のテキストが変わった時に、発生します。15桁を超える金額が入る場合は、「*」に置き換えて表示します。

        /// <summary>
        /// [TextChanged]イベントが発生する度、表示前に発生します。
        /// 15桁を超える金額が入る場合は、「*」に置き換えて表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // ラベルに表示する文字列を取得
            string s = string.Format("{0:N0}", nTotalValue);

            // 表示文字列が15桁を超える
            if (s.Length > 15)
            {
                // The length checked is that of the formatted nTotalValue, not the label's text;
                // e.g. 1,000,000,000,000 formats to 17 characters and is shown as 15 asterisks,
                // while 999,999,999,999 is exactly 15 and is kept. A minus sign counts toward the
                // length.
                lblTotal.Text = "***************";
            }
        }
        #endregion

        /// <summary>
        /// ツールチップを描画する際、発生します。
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Background, border and text are drawn in that order, so the text ends up on top.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// チェックボックスの場所にマウスが入った時に、発生します。
        /// ツールチップを表示します。
        /// </summary>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set again only when both X and Y differ from the last recorded point;
            // a move along one axis only leaves it as it is.
            if ((e.X != nLast_X) && (e.Y != nLast_Y))
            {
                // The stored point is shared with pnInputFrame_MouseMove through nLast_X and
                // nLast_Y.
                toolTip1.SetToolTip(ptbxHoka, @"その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");

                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        /// <summary>
        /// ほかの処理を行ったあと、発生します。
        /// コンテキストメニューの表示を判別します。
        /// </summary>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click can open the context menu.
            if (e.Button == MouseButtons.Right)
            {
                // その他行のチェックボックスがあるところをクリックする場合は、
                // 右クリック時のコンテキストメニューを表示しない
                if (e.Y <= grdInputControls.Rows[0].Cells[0].Size.Height &&
                    e.X <= grdInputControls.Rows[0].Cells[0].Size.Width + 1)
                {
                    // Clicks inside the first cell of grdInputControls, measured from the panel's
                    // origin, fall on the check image, so no menu appears there.
                    return;
                }

                // 入力枠表示中で、かつ、F2ボタン無効の場合は、[種類編集]メニューを無効にする。
                if (!btnF2Input.Enabled)
                {
                    // The first menu item follows btnF2Input, which Combo_GotFocus disables and
                    // Cbx_GotFocus enables.
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }

                // 表示
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        /// <summary>
        /// ほかの処理を行ったあと、発生します。その他欄のチェック処理
        /// </summary>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            // その他行のチェック処理
            PtbxHoka_Change();
        }

        /// <summary>
        /// パネルの場所にマウスが入った時に、発生します。
        /// ツールチップを表示します。（但し、バー上はのぞく）
        /// </summary>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // Within the check image's area the panel gets the tooltip; elsewhere it is cleared,
            // so no tooltip shows over the rest of the panel.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                // Same both-axes test as ptbxHoka_MouseMove, using the shared last point.
                if ((e.X != nLast_X) && (e.Y != nLast_Y))
                {
                    toolTip1.SetToolTip(pnInputFrame, @"その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");

                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                // An empty tooltip string removes the tip from the panel.
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }

        /// <summary>
        /// 種類編集メニューを押下した時のメニュー処理
        /// </summary>
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            // 種類編集
            OnTWNDF2();
        }

        /// <summary>
        /// 取消メニューを押下した時のメニュー処理
        /// </summary>
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // 取消
            bEscFrameInput = true;
            // bEscFrameInput is set before the click, so a combo's Leave handler skips its list
            // dialog when focus moves to F11 and clears the flag.
            btnF11Input.PerformClick();
        }

        /// <summary>
        /// 登録メニューを押下した時のメニュー処理
        /// </summary>
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            // 登録
            btnF12Input.PerformClick();
        }

        /// <summary>
        /// 「ヘルプ」ボタン押下時の挙動です。
        /// </summary>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // Focus goes to the grid only when the input frame is not shown; help opens in either
            // mode.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }

            // ヘルプ画面の表示
            Common.LoadHelpFile(this, "N\\N010-9Dlg.htm");
        }

        /// <summary>
        /// 選択行の「修正」ボタン押下時の挙動です。
        /// </summary>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // The grid row is read before anything else and later passed to ShowFocusedRows.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;

            // Each record spans two grid rows, so e.g. grid row 7 maps to record 3.
            int nRowIdx = grdTWND.CurrentRow.Index / 2;

            // Switches the panels and function bars to input mode before the input controls are
            // sized and filled.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
            pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // The grid is disabled while the input frame is open.
            grdTWND.Enabled = false;

            // サイズを、変更してから作成するように、順番を変更
            // コントロールのサイズをグリッドの行高のサイズに合わせる
            InputControls_SizeChange();

            // データを入力コントロールで表示
            SetCurRowInputData(nRowIdx);

            //カレントの次の行から下は罫線を灰色
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// 「新規入力」ボタン押下時の挙動です。
        /// </summary>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;

            // The new-entry row is the grid's second-to-last row; e.g. with 8 grid rows, row 6.
            nGrdRowIdx = grdTWND.Rows.Count - 2;
            // Moving the current cell also makes CurrentRow that row, which is read again at the
            // end.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            // グリッドの選択解除
            grdTWND.ClearSelection();
            // 行の背景色を更新する。
            grdTWND_SelectionChanged(grdTWND, e);

            // The grid is disabled while the input frame is open.
            grdTWND.Enabled = false;

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
             pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Inputs are cleared, their titles sized from the grid, and the controls built, in
            // that order.
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // Read after the current cell was moved, so it holds the new-entry row.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ////カレントの次の行から下は罫線を灰色（入力画面がアクティブウィンドだと動かない）
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// 「削除」ボタン押下時の挙動です。（データを削除します）
        /// </summary>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            
            //選択状態行へ移動
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //削除したグリッド番号
            int nRowIdx = nGrdRowIdx / 2;

            // A record index equal to lstData.Count means the blank row after the last record is
            // selected, so there is nothing to delete.
            if (nRowIdx == lstData.Count)
            {
                //何もしない
                return;
            }            
            
            grdTWND.Focus();
            // Every function button is masked while the question is shown.
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult result = MessageBox.Show(this, @"選択行を削除しますか？",
              ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
              MessageBoxDefaultButton.Button2);

            // The money is read through lstData[nRowIdx] before RemoveAt, since removal would move
            // the next record into that index.
            if (result == DialogResult.Yes)
            {
                // グリッドから削除する。
                DeleteGridData(nRowIdx);

                // 合計経理額計算
                nTotalValue -= lstData[nRowIdx].F09T_Money;
                // 金額をコンマ区切りで、合計経理の項目に格納
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);

                // リストから削除
                lstData.RemoveAt(nRowIdx);

                // グリッドの背景調整
                Common.SetGridBackground(grdTWND, 2);

                //削除した結果、データ数が選択行以下になったら
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    // When the cursor now sits past the last record, it moves onto the previous
                    // record's second row: rows 6 and 7 both become row 5.
                    if (grdTWND.CurrentRow.Index % 2 == 0)//2の倍数だった場合
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    }
                    else//2の倍数ではない場合
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                    }
                }
            }

            // An empty list always goes back to row 0.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            // The current cell is set after a No answer as well, to the row that was selected.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            // Called directly with null EventArgs to refresh the row colours.
            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// 「コピー」or 「貼り付け」ボタン押下時の挙動です。
        /// </summary>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs before either the copy or the paste step.
            SortResetCheck();

            int nRowIdx;
            N014Dlg objPasteDlg;

            // The button's text picks the step: the paste label runs the paste, any other text
            // stores the current record as the copy source.
            switch (btnF5Disp.Text) 
            { 
                case "貼り付け":
                    // 選択位置ダイアログの表示
                    objPasteDlg = new N014Dlg();
                    // N014Dlg asks where to paste; only the before or after choices paste, any
                    // other result just leaves copy mode.
                    objPasteDlg.ShowDialog();

                    // Copy mode ends and Dotimer stops whether or not a paste follows.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if (objPasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objPasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT) //上方または下方が選択された場合のみ貼り付けを行う
                    { 
                        // 選択状態行へ移動
                        nGrdRowIdx = grdTWND.CurrentRow.Index;

                        // 貼り付けしたグリッド番号
                        nRowIdx = nGrdRowIdx / 2;

                        // Given the copied record, the target record index and the side chosen in
                        // the dialog.
                        GridPasteDataOfCopyRow(objCopyOrMoveData, nRowIdx, objPasteDlg.nDialogResult);

                        // A line number of 0 triggers a full rewrite: every F09T row for nKDATNo
                        // and nUtiwakeID is deleted and lstData is inserted again in list order
                        // with line numbers 100, 200, 300 and so on.
                        if (objCopyOrMoveData.F09T_LineNo == 0)
                        {
                            // 並び替え時に最終行にその他行があった場合は、元の位置に戻しても
                            // ソートリセットができるように一時保存した一覧データを、
                            // 現テーブルに登録し直す
                            List<F09T> objRstList = lstData;

                            // 現テーブルの全データを削除
                            F09T_BLL.DeleteData("F09T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            // 現テーブルに一括登録
                            for (int nCnt = 0; nCnt < objRstList.Count; nCnt++)
                            {
                                //Line番は、その他行かを判断するために、その他行のLineNo(Line+1)の場合のみLineNoに格納する。それ以外は0を格納
                                objRstList[nCnt].F09T_LineNo = (nCnt + 1) * 100;

                                // objRstList is the same list object as lstData, so the new line
                                // numbers are set on lstData's records too.
                                F09T_BLL.InsertData(objRstList[nCnt]);
                            }

                            // DBから処理年月日を含めた一覧データを取得
                            if (ADX8Dlg.nUtiwakeID != 9)
                            {
                                // nUtiwakeID 9 reads through GetData; any other id reads the F09T
                                // table by name.
                                lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                            }
                            else
                            {
                                lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // データを挿入する
                            F09T_BLL.InsertData(objCopyOrMoveData);

                            // DBから処理年月日を含めた一覧データを取得
                            if (ADX8Dlg.nUtiwakeID != 9)
                            {
                                // Same reload choice as above, after inserting the single copied
                                // record.
                                lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                            }
                            else
                            {
                                lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }

                    // Unmasks the bar for the end of copy mode, whether or not a paste happened.
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 2);

                    //DBから一覧データを取得
                    if (ADX8Dlg.nUtiwakeID != 9)
                    {
                        // The list is read again here, even after the reload above, so lstData
                        // matches the table whichever path ran.
                        lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                    }
                    else
                    {
                        lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    }

                    break;

                default:
                    // First click: the bar enters copy mode and the button later shows the paste
                    // label.
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

                    // Marks copy mode as active until the paste step clears it.
                    bCopyOrMove = true;

                    // 選択状態行へ移動
                    nGrdRowIdx = grdTWND.CurrentRow.Index;

                    // コピーしたグリッド番号
                    nCopyOrMoveRow = nGrdRowIdx / 2;

                    // 貼り付け処理用に、コピーデータを一時保存
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];

                    // The stored record is an element of lstData, kept until the paste step.
                    break;
            }
            // Focus returns to the grid after either step.
            grdTWND.Focus();
        }
        
        /// <summary>
        /// 「移動」or「貼り付け」ボタン押下時の挙動です。（貼り付け or 移動を行える状態です）
        /// </summary>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs before either the move or the paste step.
            SortResetCheck();
            // Clearing ActiveControl takes focus off the button before the dialog opens.
            if (btnF6Disp.Focused)
            {
                ActiveControl = null;
            }
            
            int nRowIdx;

            N014Dlg objPasteDlg;

            switch (btnF6Disp.Text) 
            { 
                // The paste label means a record is already stored for moving.
                case "貼り付け":
                    // 貼り付け用パラメータを取得する
                    objPasteDlg = new N014Dlg();
                    // Only the before or after choices move the record; any other result just
                    // leaves move mode.
                    objPasteDlg.ShowDialog();

                    // Move mode ends and Dotimer stops whether or not the move happens.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if (objPasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objPasteDlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT) //上方または下方が選択された場合のみ貼り付けを行う
                    { 
                        // 選択状態行へ移動
                        nGrdRowIdx = grdTWND.CurrentRow.Index;

                        // 貼り付けしたグリッド番号
                        nRowIdx = nGrdRowIdx / 2;      

                        // 同じ行に貼り付けされた場合は、金額の増減がないようにする
                        if (nRowIdx != nCopyOrMoveRow)
                        {
                            // 移動実行済みの行は合計額から、引いておく。
                            nTotalValue -= objCopyOrMoveData.F09T_Money;

                            // 移動元の行をDBから削除
                            F09T_BLL.DeleteByLineNo(objCopyOrMoveData.F09T_KDAT_No, objCopyOrMoveData.F09T_KUIT_UtiwakeID, objCopyOrMoveData.F09T_LineNo);

                            // 残っているコピー行の情報を取得
                            DeleteGridData(nCopyOrMoveRow);

                            // The source is removed from the database, the grid and lstData before
                            // the paste, and nTotalValue loses its money; pasting onto the
                            // source's own row skips all of this, so the total does not change.
                            lstData.RemoveAt(nCopyOrMoveRow);

                            // 行貼り付けの場合
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nRowIdx, objPasteDlg.nDialogResult);

                            // A line number of 0 triggers the same full rewrite as in the copy
                            // paste: all rows deleted and lstData inserted again with line numbers
                            // 100, 200, 300 and so on.
                            if (objCopyOrMoveData.F09T_LineNo == 0)
                            {
                                // 並び替え時に最終行にその他行があった場合は、元の位置に戻しても、
                                // ソートリセットができるように一時保存した一覧データを、現テーブルに登録し直す
                                List<F09T> objRstList = lstData;

                                // 現テーブルの全データを削除
                                F09T_BLL.DeleteData("F09T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                // 現テーブルに一括登録
                                for (int nCnt = 0; nCnt < objRstList.Count; nCnt++)
                                {
                                    //Line番は、その他行かを判断するために、その他行のLineNo(Line+1)の場合のみLineNoに格納する。それ以外は0を格納
                                    objRstList[nCnt].F09T_LineNo = (nCnt + 1) * 100;

                                    // objRstList is the same list object as lstData, so lstData's
                                    // records get the new line numbers too.
                                    F09T_BLL.InsertData(objRstList[nCnt]);
                                }

                                // DBから処理年月日を含めた一覧データを取得
                                if (ADX8Dlg.nUtiwakeID != 9)
                                {
                                    // nUtiwakeID 9 reads through GetData; any other id reads the
                                    // F09T table by name.
                                    lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                                }
                                else
                                {
                                    lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }

                                // Only the full-rewrite path redraws the grid from the reloaded
                                // list here.
                                DataToView();
                            }
                            else
                            {
                                // データを挿入する
                                F09T_BLL.InsertData(objCopyOrMoveData);
                            }

                            // ラインを現在のグリットの行になるようUPDATEする
                            RecordSeqUpdate();
                        }
                    }

                    // Unmasks the bar for the end of move mode, whether or not the move happened.
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 2);

                    break;

                default:
                    // First click: the bar enters move mode and the button later shows the paste
                    // label.
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                    // Marks move mode as active until the paste step clears it.
                    bCopyOrMove = true;

                    // 選択状態行へ移動
                    nGrdRowIdx = grdTWND.CurrentRow.Index;

                    // コピーしたグリッド番号
                    nCopyOrMoveRow = nGrdRowIdx / 2;

                     // 貼り付け処理用に、移動データを一時保存
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    // The stored record and nCopyOrMoveRow are used by the paste step to delete
                    // the source.
                    break;
            }
            // Focus returns to the grid after either step.
            grdTWND.Focus();
        }                         
        
        /// <summary>
        /// 「挿入」ボタン押下時の挙動です。
        /// </summary>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;

            // 選択状態行へ移動
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //挿入先のグリッド番号
            int nRowIdx = nGrdRowIdx / 2;

            grdTWND.Focus();

            // Every function button is masked while the position dialog is open.
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            //「上方」「下方」選択ダイアログ表示
            N014Dlg objPasteDlg = new N014Dlg();
            objPasteDlg.ShowDialog();
            // The chosen position is kept in nNewPosIdx for use after this handler.
            nNewPosIdx = objPasteDlg.nDialogResult;
            switch (objPasteDlg.nDialogResult)
            {
                // 上方（現在の行を空ける）
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    // Before: the new blank record takes index nRowIdx, so the selected grid row
                    // now shows it.
                    InsertGridNewRow(nRowIdx);
                    break;
                //下方（現在の行の下に、空の行を挿入）
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    //選択行が次の行になるように更新
                    InsertGridNewRow(nRowIdx + 1);

                    //挿入した行が選択される
                    nGrdRowIdx = nGrdRowIdx + 2;
                    // The selection moved down two grid rows, one record, e.g. from row 4 to row
                    // 6, onto the record inserted below.
                    break;
                default:
                    // Any other result cancels: the bar is unmasked and input mode is not entered.
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }

            // 選択状態の行を移動し、入力フォームを表示
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            // Grid colours are redone after the insert, two rows per record.
            Common.SetGridBackground(grdTWND, 2);   //挿入後、末尾の罫線を戻す

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
            pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            grdTWND.ClearSelection();
            // The handler is called directly to refresh row colours after the selection is
            // cleared.
            grdTWND_SelectionChanged(grdTWND, e);

            // コントロールの配置
            CreateInputControl();

            // Controls are built before InitInputData here, the reverse of the order in
            // btnF3Disp_Click.
            InitInputData();

            // Read after the current cell was moved, so it holds the inserted record's row.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ////カレントの次の行から下は罫線を灰色（入力画面がアクティブウィンドだと動かない）
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// フンクションボタンからフォーカスが外れた時の挙動
        /// </summary>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            // Recorded on leaving as well as on click.
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// 「プレビュー」ボタン押下時の挙動です。
        /// </summary>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {

            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();

            grdTWND.Focus();

            // Every function button is masked while the preview is open.
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            //プレビューダイアログを表示
            N060Dlg prevDialog = new N060Dlg();

            //プレビューダイアログにデータ一覧を表示させる。
            prevDialog.opt8Prt.SetF09TData(lstData);
            // The preview receives lstData before it is shown modally.
            prevDialog.ShowDialog();

            // After the dialog the bar is fully unmasked, then masked again for an empty list, or
            // when the cursor is on or past row lstData.Count * 2, the blank entry rows; e.g. with
            // 3 records, row 6 and beyond.
            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            //Main画面の編集行＜データ数の場合はF11～F6無効

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// 「バージョン情報」ボタン押下時の挙動です。
        /// </summary>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            // SortResetCheck runs first, as in every display-button handler here.
            SortResetCheck();

            grdTWND.Focus();

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            //ソフト登録情報ダイアログを表示
            N050Dlg dlgN050 = new N050Dlg();
            // Every function button stays masked while the dialog is open.
            dlgN050.ShowDialog();

            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            //Main画面の編集行＜データ数の場合はF11～F6無効
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                // Re-masks when the cursor is on or past row lstData.Count * 2; unlike
                // btnF8Disp_Click there is no separate empty-list case, and an empty list meets
                // this test at every row.
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }
    }
}
