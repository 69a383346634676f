/*
 * Event handlers, layout and function-key logic for a form that lists F01T rows in the grid
 * grdTWND and edits one row at a time in a separate input frame. Handlers share state through form
 * fields: strLastFocusControl names the control that last lost focus, so later handlers can find
 * it with Controls.Find; bFirstClickTextBox makes select-all happen on the first entry only;
 * lstData, nGrdRowIdx and nTotalValue track the rows, the current row and the running total. A
 * MaxByteLengthTextBox whose text is wider than the box is edited in an overlay box, which writes
 * its text back when it loses focus. Copy (F5) and move (F6) take two presses of the same button:
 * the first stores the row, and the second press, made while the button reads 貼り付け, asks N014 for
 * a position, changes the F01T rows through F01T_BLL and reloads lstData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    using AccOpt8Main.ControlHelper;
    using System.Drawing;

    /// <summary>
    /// 出金伝票画面
    /// </summary>
    public partial class F01TWND : Form
    {
        #region イベント

        /// <summary>
        /// 支店のComboBox コントロールのLeaveイベント
        /// </summary>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            // While the input frame is shown, leaving the combo re-applies the input-mode layout,
            // unless focus went to btnF8Shift.
            if (pnInputFrame.Visible == true && btnF8Shift.Focused != true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // Later handlers look this name up with Controls.Find to return focus or write text
            // back.
            strLastFocusControl = Combo1.Name;

            // The list check is skipped when focus went to the F1, F2, F11 or F12 input button, or
            // when an Esc from the frame is pending. In that Esc case the flag is cleared, so the
            // next Leave behaves normally.
            if (btnF1Input.Focused != true && btnF11Input.Focused != true && btnF12Input.Focused != true && btnF2Input.Focused != true && bEscFrameInput == false)
            {
                // Choosing the last list item opens the N020 dialog, with the function bar masked
                // while it is open. With 5 items, SelectedIndex 4 opens it. With an empty list, -1
                // equals Count - 1, so it opens as well.
                if (Combo1.SelectedIndex == (Combo1.Items.Count) - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    //  支店N020
                    Common.ShowN020Dialog(ref this.Combo1, this.nCbxBranchID, false, "支店名", strLastCbxBranchData, 16);

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other choice is remembered and passed to ShowN020Dialog as the previous
                    // value the next time the dialog opens.
                    strLastCbxBranchData = Combo1.Text;
                }
            }
            else if (bEscFrameInput == true)
            {
                // Consumes the Esc flag so it affects one Leave only.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 科目のComboBox コントロールのLeaveイベント
        /// </summary>
        private void Combo2_Leave(object sender, EventArgs e)
        {
            // Same rule as the branch combo: the input-mode layout is restored unless focus moved
            // to btnF8Shift.
            if (pnInputFrame.Visible == true && btnF8Shift.Focused != true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // Recorded for the same Controls.Find lookups as Combo1.
            strLastFocusControl = Combo2.Name;
           
            // Same skip conditions as Combo1, and the same one-time clearing of the Esc flag.
            if (btnF1Input.Focused != true && btnF11Input.Focused != true && btnF12Input.Focused != true && btnF2Input.Focused != true && bEscFrameInput == false)
            {
                // The last item opens the N020 dialog for this combo, passing nCbxKindID and the
                // previously chosen text.
                if (Combo2.SelectedIndex == (Combo2.Items.Count) - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    // 科目N020
                    Common.ShowN020Dialog(ref this.Combo2, this.nCbxKindID, false, "種類", strLastCbxKindData, 16);

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Kept as the fallback text for the next dialog call.
                    strLastCbxKindData = Combo2.Text;
                }
            }
            else if (bEscFrameInput == true)
            {
                // Resets the Esc flag after skipping the dialog once.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// 初回クリック時に全選択処理のあるコントロールのイベント
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // Select-all happens on the first Enter after a Leave only. It runs through
            // BeginInvoke, after pending focus and mouse messages are handled. Otherwise the click
            // that gave focus could place the caret and undo the selection.
            if (bFirstClickTextBox == true)
            {
                this.BeginInvoke((MethodInvoker)(() => { ((CurrencyTextBox)sender).SelectAll(); }));
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// 初回クリック時に全選択処理のあるコントロールのイベント
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms select-all for the next time the box is entered.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// TextBox_TextChangedイベント
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any minus sign in the text turns it red. For example, "-1,200" is red and "1,200" is
            // black.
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
        /// TextBox_TextChangedイベント
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// Leaving a byte-limited box re-arms select-all and collapses the selection to position 0
        /// so no text stays highlighted. It also records the box's name, which the overlay relies
        /// on later.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {

            // Unmasks the function bar that CreateMaxByteLengthTextBox masked when it opened the
            // overlay.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            // At this point strLastFocusControl is expected to name the box that opened the
            // overlay, because that box's Leave ran when focus moved into the overlay.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // Text is copied back only when it differs. bMaxByteLengthTextBoxIsChange then records
            // that the overlay changed the value.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The overlay's caret and selection are read before it is hidden. They are applied to
            // the original box after focus settles, so a caret at position 10 in the overlay lands
            // at 10 in the box.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke((MethodInvoker)(() => { ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength); }));

            // Re-arms select-all and hides the overlay panel and box.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Returning from the overlay does not reopen it, because strLastFocusControl then
            // names the overlay box.
            if (bFirstClickTextBox == true && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;

                // Decides from the text width whether the overlay is shown.
                this.CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible == true)
                {
                    // The overlay takes the box's TabIndex so tabbing out of it continues from the
                    // box's place in the tab order. The layout is then computed again from the
                    // same box.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    this.CreateMaxByteLengthTextBox(sender);
                    // Focus and select-all are deferred so they run after the current Enter has
                    // finished.
                    this.BeginInvoke((MethodInvoker)(() => { txtMaxByteLengthSubTextBox.Focus(); txtMaxByteLengthSubTextBox.SelectAll(); }));
                }
                else
                {
                    // Text that fits is edited in place, and its text is selected after focus
                    // settles.
                    this.BeginInvoke((MethodInvoker)(() => { ((MaxByteLengthTextBox)sender).Focus(); ((MaxByteLengthTextBox)sender).SelectAll(); }));
                }


                // Prevents repeat select-all until a Leave re-arms the flag.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Measures the box's text in its own font against the box width and opens the overlay only
        /// when the text is wider.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float fSubTextBoxTextWidth = 0f;
            float fSendTextBoxWidth = 0f;
            int nDif = 0;

            fSubTextBoxTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fSendTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;
            // nDif is the overflow in pixels. Example: text 200, box 120, so nDif is 80.
            nDif = (int)Math.Abs(fSubTextBoxTextWidth - fSendTextBoxWidth);

            if (fSubTextBoxTextWidth > fSendTextBoxWidth)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The panel is shifted left by the overflow plus a quarter of the text width, is
                // 1.25 times the text width and is twice the box height. Example: box Left 300,
                // text 200, nDif 80 gives Left 172 and Width 250. The panel then covers x 172 to
                // 422, around the box at 300 to 420.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDif - (int)(fSubTextBoxTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fSubTextBoxTextWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;

                //サブテキストボックスが画面に表示しきれない時
                if (((MaxByteLengthTextBox)sender).PointToScreen(new Point(0, 0)).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > SystemInformation.WorkingArea.Size.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                //サブテキストボックスが画面左端からはみ出してしまっている時
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    // Keeps the panel from starting left of its container's edge.
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The inner box is inset 4 pixels, centred vertically and 7 pixels narrower than
                // the panel. It receives the original box's byte limit, font and text, so editing
                // rules match.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);

                // Clears the change flag for this editing session, then shows the overlay above
                // sibling controls.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // When the text fits, the overlay is cleared and kept hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// TWNDのDeactivateイベント
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // If the form loses activation while the overlay has focus, focus moves to the box
            // named in strLastFocusControl and its text is selected. The cast requires that
            // control to be a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused == true)
            {
                
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// Comboが選択された時のイベント
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // Plain combos disable the F2 input button. pnInputFrame_MouseClick copies this state
            // into the first context-menu item.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// 検索コンボボックスが選択された時のイベント
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // Search combos enable F2, which also enables the matching context-menu item.
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// 明細行合計金額(lblTotal) テキスト変更イベント
        /// </summary>
        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // Checks the formatted nTotalValue, not the label text, so nTotalValue must be updated
            // before lblTotal.Text is set. A 15-character value such as 999,999,999,999 is shown
            // as is. At 1,000,000,000,000 (17 characters) the label shows 15 asterisks instead.
            string strTextSize = String.Format("{0:N0}", nTotalValue);
            if (strTextSize.Length > 15)
            {
                lblTotal.Text = "***************";
            }
        }

        /// <summary>
        /// グリッドの右クリック時処理
        /// </summary>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the menu. Its first item mirrors whether F2 is enabled.
            if (e.Button == MouseButtons.Right)
            {
                if (btnF2Input.Enabled == false)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }
                // The click coordinates from pnInputFrame are used as a position relative to
                // grdInputControls.
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }
        #endregion イベント

        #region リサイジング処理

        /// <summary>
        /// グリッドの幅変更
        /// </summary>
        /// <remarks>
        /// 入力コントロールエリアの幅を明細グリッドリストに設定
        /// </remarks>
        private void InputControls_SizeChange()
        {
            //---リサイジング時に再び調整
            InputColumn1.Width = Column1.Width;
            // Each input column copies the width of the matching grid column, and the last input
            // column takes the remainder. Example: input grid 800, other columns
            // 100+120+120+200+150 = 690, so the last column is 110.
            InputColumn2.Width = Column2.Width;
            InputColumn3.Width = Column3.Width;
            InputColumn4.Width = Column4.Width;
            InputColumn5.Width = Column5.Width;
            InputColumn6.Width = grdInputControls.Width - InputColumn1.Width - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width;

            // The frame's height covers one combo row plus the input grid. Its bottom is placed
            // above the totals group box and lblTotal, with a 2-pixel gap.
            pnInputFrame.Height = Combo1.Height + grdInputControls.Height + 1;
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
            pnInputFrame.Left = grdTWND.Left;

            if (pnInputFrame.Visible == true)
            {
                // The list grid shrinks to leave room for the frame while the frame is visible,
                // with a 30-pixel margin.
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }

            // Each combo sits under grdInputControls. Combo1 and Combo2 start 1 pixel right of the
            // previous combo and are 1 pixel narrower than their column, so the gaps line up with
            // the column borders.
            Combo0.Font = ADX8Dlg.objSysFont;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Left = grdInputControls.Left;
            Combo0.Width = InputColumn1.Width;
            Combo0.FlatStyle = FlatStyle.Flat;

            Combo1.Font = ADX8Dlg.objSysFont;
            Combo1.Top = grdInputControls.Bottom;
            Combo1.Left = Combo0.Right + 1;
            Combo1.Width = InputColumn2.Width - 1;
            Combo1.FlatStyle = FlatStyle.Flat;

            Combo2.Font = ADX8Dlg.objSysFont;
            Combo2.Top = grdInputControls.Bottom;
            Combo2.Left = Combo1.Right + 1;
            Combo2.Width = InputColumn3.Width - 1;
            Combo2.FlatStyle = FlatStyle.Flat;

            // The label acts as a border cell: it is 1 pixel taller and wider than the column and
            // overlaps its left neighbour by a pixel. The text box inside is inset 2 pixels, 3
            // pixels narrower and centred vertically.
            labelImText0.Top = grdInputControls.Bottom - 1;
            labelImText0.Left = Combo2.Right ;
            labelImText0.Height = Combo2.Height + 1;
            labelImText0.Width = InputColumn4.Width + 1;
            imText0.Font = ADX8Dlg.objSysFont;
            imText0.Width = labelImText0.Width - 3;
            imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
            imText0.Left = labelImText0.Left + 2;

            // The money cell follows the same border-label pattern, overlapping the previous label
            // by 1 pixel.
            labelcTxtMoney.Top = grdInputControls.Bottom - 1;
            labelcTxtMoney.Left = labelImText0.Right - 1;
            labelcTxtMoney.Height = labelImText0.Height + 1;
            labelcTxtMoney.Width = InputColumn5.Width + 1;
            cTxtMoney.Font = ADX8Dlg.objSysFont;
            cTxtMoney.Width = labelcTxtMoney.Width - 3;
            cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
            cTxtMoney.Left = labelcTxtMoney.Left + 2;

            // The last cell uses the remainder width of InputColumn6 in the same pattern.
            labelImText1.Top = grdInputControls.Bottom - 1;
            labelImText1.Left = labelcTxtMoney.Right - 1;
            labelImText1.Height = labelcTxtMoney.Height + 1;
            labelImText1.Width = InputColumn6.Width + 1;

            imText1.Font = ADX8Dlg.objSysFont;
            imText1.Width = labelImText1.Width - 3;
            imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
            imText1.Left = labelImText1.Left + 2;
        }
        #endregion リサイジング処理

        #region 各ボタン処理
        /// <summary>
        /// ヘルプボタン処理 
        /// </summary>
        /// <remarks>
        /// ヘルプファイルを開く
        /// </remarks>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // In display mode, focus moves to the grid before the help file opens. In input mode
            // the current input control keeps focus.
            if (pnInputFrame.Visible == false)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-1Dlg.htm");
        }

        /// <summary>
        /// 修正ボタン処理
        /// </summary>
        /// <remarks>
        /// 入力モードに切り替え
        /// 入力コントロールエリアに選択行のデータを展開
        /// 明細グリッドを操作不可に設定
        /// 選択行を表示
        /// </remarks>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // This index is captured before SortResetCheck runs, and ShowFocusedRows scrolls to it
            // at the end.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();

            strLastFocusButton = btnF2Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // Builds the input controls, switches to input mode and fills them from the current
            // row. The grid is then disabled so the edited row cannot change underneath the input
            // frame.
            CreateGrdInputControls();
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            grdTWND.Enabled = false;

            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// 最終ボタン処理
        /// </summary>
        /// <remarks>
        /// 明細行の最終行を選択状態に設定
        /// 入力モードに切り替え
        /// 最終行データを入力コントロールエリアに展開
        /// </remarks>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            // Resets any sort before the last row is chosen by index.
            SortResetCheck();

            strLastFocusButton = btnF3Disp.Name;
            grdTWND.Enabled = false;

            // Makes the grid's last row current. Setting CurrentCell moves the selection there.
            int nLastRow = grdTWND.RowCount - 1;
            grdTWND.CurrentCell = grdTWND.Rows[nLastRow].Cells[0];

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls();
            // Scrolls so the selected row is the first one displayed.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // The SelectionChanged handler is called directly so its logic runs for this
            // programmatic change.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Update();
            grdTWND.Refresh();

            // After the repaint, the row index is read again, the grid is kept disabled and the
            // input area is filled again from the current row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.Enabled = false;
            SetCurRowInputData(grdTWND.CurrentRow.Index);

            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// 削除ボタン処理 
        /// </summary>
        /// <remarks>
        /// 選択行が最終行の場合処理終了
        /// 削除確認後、明細行の合計金額から選択行金額を減算
        /// 明細行から選択行を削除
        /// 削除した行が最終行の場合現在選択行を１行引く
        /// 明細行件数がゼロの場合先頭行を選択
        /// </remarks>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // The grid index is used directly as the lstData index, so grid rows and list entries
            // must stay aligned.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nIndex = nGrdRowIdx;

            //  最終行のときは、処理終了
            if (nIndex == lstData.Count)
            {
                // The row at index lstData.Count has no list entry, so there is nothing to delete.
                return;
            }

            // Masks every function key while the Yes/No question is open. No is the default
            // button.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            DialogResult result = System.Windows.Forms.MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                //  現在行の金額を合計金額から減算
                nTotalValue -= lstData[nIndex].F01T_Money;
                // The total is reduced before the label changes so lblTotal_TextChanged sees the
                // new value. Example: 50,000 minus a 12,000 row shows 38,000.
                lblTotal.Text = String.Format("{0:N0}", nTotalValue);

                // The grid row and the list entry at the same index are removed together, keeping
                // the two aligned.
                DeleteGridData(nIndex);

                // 表示用List<F01T>から該当行を削除
                lstData.RemoveAt(nIndex);
                Common.SetGridBackground(grdTWND, 1);

                // 削除した行が最終行の場合
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {
                    // If the current row now sits at index lstData.Count and is not the first row,
                    // the selection steps back one. Example: deleting index 2 of 3 rows leaves 2
                    // entries, so nGrdRowIdx becomes 1.
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
            }

            // 明細行件数がゼロの場合
            if (lstData.Count == 0)
            {
                // With no rows left, the first grid row is selected.
                nGrdRowIdx = 0;
            }

            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            // Passes null EventArgs, so the selection handler must not depend on e.
            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// 複写ボタン処理 
        /// </summary>
        /// <remarks>
        /// 複写時は選択行の情報を保持し、複写モードに設定
        /// 貼り付け時はN014起動
        /// 選択行を追加する位置(0:選択行以前,1:選択行以降)に複写行を貼り付け(DB)
        /// 必要に応じて行番号を再設定し、明細行を再取得
        /// 複写モードの解除
        /// </remarks>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            nGrdRowIdx = grdTWND.CurrentRow.Index;

            N014Dlg dlgN014;

            // The button's caption decides the mode: 貼り付け means a row was already stored by a
            // previous press.
            if (btnF5Disp.Text == "貼り付け")
            {
                dlgN014 = new N014Dlg();
                dlgN014.ShowDialog();

                // Copy mode ends and Dotimer stops whatever position the dialog returns.
                bCopyOrMove = false;

                Dotimer.Stop();
                Dotimer.Enabled = false;

                //  規定位置に追加する場合
                if ((dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT))
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    int nIndex = nGrdRowIdx;
                    // Inserts the stored row at the current index, on the side chosen in N014.
                    GridPasteDataOfCopyRow(objCopyOrMoveData, nIndex, dlgN014.nDialogResult);
                    // ここから下は自動で行番号の更新ができないので、ここで再設定する
                    if (objCopyOrMoveData.F01T_LineNo == 0)
                    {
                        // This local variable refers to the same list object as the field, so the
                        // renumbering changes the field's entries.
                        List<F01T> lstData = this.lstData;
                        F01T_BLL.DeleteData("F01T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int i = 0; i < lstData.Count; i++)
                        {
                            lstData[i].F01T_LineNo = (i + 1) * 100;
                            F01T_BLL.InsertData(lstData[i]);
                        }

                        // UtiwakeID 1 reloads through GetData, and any other ID through
                        // GetDataByTableName with "F01T".
                        if (!ADX8Dlg.nUtiwakeID.Equals(1))
                        {
                            this.lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                        }
                        else
                        {
                            this.lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // A row that already has a number is inserted as it is, then the list is
                        // reloaded the same way.
                        F01T_BLL.InsertData(objCopyOrMoveData);
                        if (!ADX8Dlg.nUtiwakeID.Equals(1))
                        {
                            this.lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                        }
                        else
                        {
                            this.lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                Common.SetGridBackground(grdTWND, 1);
            }
            else
            {
                // The first press stores the row index and row object, sets copy mode and masks
                // the function bar for copying.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                bCopyOrMove = true;

                nGrdRowIdx = grdTWND.CurrentRow.Index;

                nCopyOrMoveRow = nGrdRowIdx;
                // 複写行情報保持
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }

            // Focus returns to the grid after either press.
            grdTWND.Focus();
        }
        /// <summary>
        /// 移動ボタン処理 
        /// </summary>
        /// <remarks>
        /// 移動時は選択行の情報を保持し、移動モードに設定
        /// 貼り付け時はN014起動
        /// 移動先が移動元と違う場合、移動元行データを削除(DB)
        /// 選択行を追加する位置(0:選択行以前,1:選択行以降)に移動行を貼り付け(DB)
        /// 必要に応じて行番号を再設定し、明細行を再表示
        /// 明細行の合計金額表示更新
        /// 移動モードの解除
        /// </remarks>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            N014Dlg dlgN014;

            // Same two-press pattern as F5, driven by the 貼り付け caption on this button.
            if (btnF6Disp.Text == "貼り付け")
            {
                dlgN014 = new N014Dlg();
                dlgN014.ShowDialog();

                // Move mode ends and Dotimer stops for every dialog result.
                bCopyOrMove = false;

                Dotimer.Stop();
                Dotimer.Enabled = false;

                //  規定位置に追加する場合
                if (dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    int nIndex = nGrdRowIdx;

                    // 追加行のインデックス番号が移動元と違う場合
                    if (nIndex != nCopyOrMoveRow)
                    {
                        // 移動元の金額を合計金額から減算
                        nTotalValue -= objCopyOrMoveData.F01T_Money;

                        F01T_BLL.DeleteByLineNo(objCopyOrMoveData.F01T_KDAT_No, objCopyOrMoveData.F01T_KUIT_UtiwakeID, objCopyOrMoveData.F01T_LineNo);
                        DeleteGridData(nCopyOrMoveRow);

                        // 表示用List<F01T>から該当行を削除
                        lstData.RemoveAt(nCopyOrMoveRow);

                        // nIndex was read before the source row was removed, and the stored row is
                        // pasted relative to it.
                        GridPasteDataOfMoveRow(objCopyOrMoveData, nIndex, dlgN014.nDialogResult);

                        // ここから下は自動で行番号の更新ができないので、ここで再設定する
                        if (objCopyOrMoveData.F01T_LineNo == 0)
                        {
                            List<F01T> lstData = this.lstData;
                            F01T_BLL.DeleteData("F01T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstData.Count; i++)
                            {
                                lstData[i].F01T_LineNo = (i + 1) * 100;
                                F01T_BLL.InsertData(lstData[i]);
                            }

                            if (!ADX8Dlg.nUtiwakeID.Equals(1))
                            {
                                this.lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                            }
                            else
                            {
                                this.lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            DataToView();
                        }
                        else
                        {
                            // A row that already has a line number is inserted directly, without
                            // renumbering.
                            F01T_BLL.InsertData(objCopyOrMoveData);
                        }

                        // RecordSeqUpdate runs after either insertion path.
                        RecordSeqUpdate();
                    }
                }
                // The label is refreshed from nTotalValue even when nothing was moved.
                lblTotal.Text = String.Format("{0:N0}", nTotalValue);
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                Common.SetGridBackground(grdTWND, 1);
            }
            else
            {
                // The first press stores the source index and row object for the later paste and
                // sets move mode.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                bCopyOrMove = true;

                nGrdRowIdx = grdTWND.CurrentRow.Index;

                nCopyOrMoveRow = nGrdRowIdx;
                // 移動行情報保持
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }

            grdTWND.Focus();
        }
        /// <summary>
        /// 追加ボタン処理
        /// </summary>
        /// <remarks>
        /// N014起動
        /// 選択行を追加する位置により(0:選択行以前,1:選択行以降,それ以外:戻る)処理を分岐 
        /// 挿入位置に新規行を追加
        /// 入力モードに切り替え
        /// 入力コントロールを生成し、初期化
        /// 新規行フラグを設定
        /// </remarks>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            strLastFocusButton = btnF7Disp.Name;
            // The current grid index becomes the base position for the new row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            int nIndex = nGrdRowIdx;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N014Dlg dlgN014 = new N014Dlg();
            dlgN014.ShowDialog();
            // The chosen position is also kept in nNewPosIdx for later use.
            nNewPosIdx = dlgN014.nDialogResult;
            switch (dlgN014.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    // Before: the new row takes the current index.
                    InsertGridNewRow(nIndex);
                    break;

                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    // Next: the new row goes one below, and nGrdRowIdx advances so it points at
                    // the new row.
                    InsertGridNewRow(nIndex + 1);
                    nGrdRowIdx++;
                    break;

                // Any other dialog result unmasks all keys and returns without adding a row.
                default:
                    { SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode); return; }
            }

            // After the row is added, the form enters input mode, runs the selection handler,
            // builds empty input controls and flags the row as newly inserted.
            Common.SetGridBackground(grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            CreateGrdInputControls();
            InitInputData();
            bInsertRow = true;

            // Scrolls so the new current row is visible.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Records this button as the last focused button when focus leaves it.
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// 印刷ボタン処理 F8印刷
        /// </summary>
        /// <remarks>
        /// N060ダイアログ起動
        /// 明細行の件数と選択行に応じてファンクションバーのマスク状態を設定
        /// </remarks>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // Masks all keys while the print dialog is open, and passes the current lstData to its
            // printer object.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg dlgN060 = new N060Dlg();
            //出金伝票dlg
            dlgN060.opt8Prt.SetF01TData(lstData);
            dlgN060.ShowDialog();

            // After the dialog closes, everything is unmasked and then masked again for the state:
            // an empty list uses NullDataMaskMode, and the row at index lstData.Count uses
            // SelectMaskMode.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// N050ダイアログ起動ボタン処理
        /// </summary>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // Masks all keys while N050 is open, then unmasks them.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N050Dlg dlgN050 = new N050Dlg();
            dlgN050.ShowDialog();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // If the current row is the one at index lstData.Count, SelectMaskMode applies again.
            // Unlike F8, there is no empty-list check here.
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        #endregion 各ボタン処理
    }
}
