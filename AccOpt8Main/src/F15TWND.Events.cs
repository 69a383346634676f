/*
 * Shows F15T records in grdTWND with two grid rows per record, so record i sits in grid rows 2i
 * and 2i+1, and connects the menu items, function-key buttons and text boxes of the form to
 * actions on them. lstData, the running totals nTotalMoney and nTotalStock, and their labels are
 * kept in step with the grid as rows are added, deleted or moved. Copy and move each take two
 * clicks of F5 or F6. The first click stores the selected record in objCopyOrMoveData and its
 * index in nCopyOrMoveRow. A later click, made while the button reads 貼り付け, asks for a position
 * through N014Dlg, writes through F15T_BLL and reloads lstData. A text box whose text is wider
 * than the box is edited in a larger overlay, txtMaxByteLengthSubTextBox, and strLastFocusControl
 * and strFocusBeforeLastFocusControl record which box the overlay writes back to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;
using FuncBarMaskMode = AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode;

namespace AccOpt8Main
{
    public partial class F15TWND : Form
    {
        #region function
        /// <summary>
        /// Writes one record into the existing grid row pair for record index nRowIdx, inserts it
        /// into lstData at that index and adds its money and stock to the totals; for example
        /// nRowIdx 3 fills grid rows 6 and 7, which must already exist because no rows are added
        /// here, and lstData must hold at least nRowIdx records for the Insert to succeed.
        /// </summary>
        private void AddGrdNewRowData(F15T objF15T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx dgvInputCell = new DataGridViewTextBoxCellEx();
            // nGrdRowIdx is a form field shared with the button handlers, so calling this method
            // moves it to the top row of the pair being filled.
            nGrdRowIdx = nRowIdx * 2;
            //データグリッド描画を止める
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Redraw stays off and BeginInit stays open until the matching EndInit and
            // SetRedraw(true) below, so all the cell changes are drawn in one repaint.
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);

            grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF15T.F15T_Name;

            // The cast needs column 1 to hold DataGridViewTextBoxCellEx cells; a ColumnSpan of 2
            // stretches the address across columns 1 and 2, which is why column 2 of the top row
            // is never given a value.
            dgvInputCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[1];
            dgvInputCell.Value = objF15T.F15T_Address;
            dgvInputCell.ColumnSpan = 2;

            grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF15T.F15T_Chief;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF15T.F15T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF15T.F15T_Job;

            // A zero amount is shown as an empty cell, while any other amount gets thousands
            // separators, for example 1234567 becomes "1,234,567".
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF15T.F15T_Money != 0 ? string.Format("{0:N0}", objF15T.F15T_Money) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF15T.F15T_Stock != 0 ? string.Format("{0:N0}", objF15T.F15T_Stock) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF15T.F15T_Worker != 0 ? string.Format("{0:N0}", objF15T.F15T_Worker) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF15T.F15T_TaxOffice;

            // The F15T_Tekiyo cell in the bottom row spans columns 4 and 5, so column 5 of that
            // row is left empty.
            dgvInputCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            dgvInputCell.Value = objF15T.F15T_Tekiyo.ToString();
            dgvInputCell.ColumnSpan = 2;

            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            dgvInputCell.Dispose();

            //データグリッドの再描画を開始
            grdTWND.Invalidate();

            // Insert moves every later record up by one index, so the list index keeps matching
            // the row pair index of the grid.
            lstData.Insert(nRowIdx, objF15T);

            //合計欄の加算
            nTotalMoney += objF15T.F15T_Money;
            // Totals only grow here; the delete and move handlers subtract from them.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalStock += objF15T.F15T_Stock;
            lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);
        }
        #endregion
        #region event
        /// <summary>
        /// Paints every listed part of the cell and then marks the event handled, so default
        /// painting is skipped; DataGridViewPaintParts.Focus is not in the list, so no focus
        /// rectangle is ever drawn in the grid.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // cell を背景から描きます 
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                                   DataGridViewPaintParts.Border |
                                   DataGridViewPaintParts.ContentBackground |
                                   DataGridViewPaintParts.ContentForeground |
                                   DataGridViewPaintParts.ErrorIcon |
                                   DataGridViewPaintParts.SelectionBackground
                    );

            e.Handled = true;

        }

        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the selection each time a row is entered, so the grid never keeps the default
            // row highlight.
            grdTWND.ClearSelection();
        }

        /// <summary>
        /// Each context-menu item clicks the matching function-key button, so the menu and the
        /// button run the same Click handler.
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Forwards only while F5 is in its copy state; once it reads 貼り付け the paste is reached
            // through mnu_SET_Click instead.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// Forwards only while F6 is in its move state; the paste state is handled by
        /// mnu_SET_Click.
        /// </summary>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Pastes a pending copy or move by clicking whichever of F5 or F6 currently reads 貼り付け.
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // コピーの貼り付け or 移動の貼り付け
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// Clicks the F11 button, the same one that mnu_SORT_Click clicks.
        /// </summary>
        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// Input mode is reapplied on leave unless focus moved to btnF8Shift. Unless focus went to
        /// one of the F1, F2, F3, F11 or F12 input buttons or a cancel is pending, picking the last
        /// entry of Combo0 opens the N020 dialog for the relation list, and any other entry is
        /// remembered in strLastCbxRelateData.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            bDropdown = false;
            strLastFocusControl = Combo0.Name;

            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // With five items, for example, only SelectedIndex 4 opens the dialog.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1) // 代表者との関係
                {
                    // The function bar stays masked while the modal dialog is open and is unmasked
                    // again once it closes.
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxRelateID, false, "代表者との関係", strLastCbxRelateData, 10);
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxRelateData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // bEscFrameInput is set by Mnu_Cancel_Click and is used up by one leave, so the
                // next leave behaves normally again.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Only the first entry since the last Leave selects all the text. BeginInvoke runs
        /// SelectAll after the current message is done, so the caret placed by a mouse click does
        /// not undo the selection.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
            if (bFirstClickTextBox)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    ((CurrencyTextBox)sender).SelectAll();
                    bFirstClickTextBox = false;
                }));
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// Any "-" in the text turns it red; all other text is shown in black.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            //金額がマイナス値の場合赤色で表示
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        private void imText5_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return while imText5 has focus runs the same action as F12.
            if (imText5.Focused && e.KeyCode == Keys.Return)
            {
                OnTWNDF12();
            }
        }

        /// <summary>
        /// Newlines, for example from pasted text, are removed so the box always holds a single
        /// line.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// bFirstClickTextBox is reset so the next Enter selects all or opens the overlay again,
        /// and Select(0, 0) clears the selection and puts the caret at the start.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// Closes the overlay editor. The previous strLastFocusControl names the box the overlay
        /// was editing, and its text is replaced only when it differs, in which case
        /// bMaxByteLengthTextBoxIsChange is set. Controls.Find(...)[0] needs a control with that
        /// name to exist.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // The overlay's selection is copied into locals now and applied to the original box
            // through BeginInvoke, after the focus change is done.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke((MethodInvoker)(() =>
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            bFirstClickTextBox = true;
            // Hiding the panel and the overlay ends the overlay session;
            // CreateMaxByteLengthTextBox makes them visible again.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// Runs only on the first entry since a Leave and never when focus comes back from the
        /// overlay itself. If the text does not fit, focus goes to the overlay with all of its text
        /// selected; otherwise all the text of the box is selected. Both moves are deferred with
        /// BeginInvoke.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            //↑左ボタンを押して、MaxByteLengthTextBox_Enter　イベント発生
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                //前の入力欄を保持
                strFocusBeforeLastFocusControl = strLastFocusControl;

                CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay and its panel take the box's TabIndex, and the layout is then
                    // worked out a second time.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Stays false until a Leave handler sets it back to true, so focus moving around
                // inside the box does not run this again.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Counts mouse-ups for triple-click select-all. Each release stops the timer and adds one
        /// to _clicks, and the third release selects all the text and resets the count. Any release
        /// that does not reach three restarts a 500 ms timer whose Tick sets the count back to 0,
        /// so the three releases must each come within 500 ms of the one before.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {

            //ダブルクリックの終了を許可
            _timer.Stop();

            //マウスクリックの度に加算します
            _clicks++;

            //３回クリックしていれば、クリック数に０をセットし、
            //さらにテキストを全部選択させます
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }

            //ここまで終えれば、ダブルクリックするのにかかる時間をタイマーにセット
            if (_clicks < 3)
            {
                //500ms　経過するとtimerのイベントが発生
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += new EventHandler((s, t) =>
                {

                    //タイマーが発動したらタイマーを止めちゃいます
                    _timer.Stop();

                    //タイマー間隔内に何回クリックしようと、
                    //クリック数を0にセットします
                    _clicks = 0;

                });
            }
        }

        /// <summary>
        /// Compares the drawn width of the text, from Common.TextWidth, with the width of the box.
        /// When the text is wider, the overlay panel and text box are laid out around the box and
        /// shown with the same MaxByteLength, font and text. Otherwise the overlay is cleared and
        /// hidden.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            //最大文字数が規定文字のままの場合の文字描画サイズ
            float fMaxBaseStringWiidth = 0;
            //テキスト最大描画文字サイズ
            float fMaxStringWidth = 0;
            int nCreateSize = 0;
            fMaxBaseStringWiidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fMaxStringWidth = ((MaxByteLengthTextBox)sender).Width;
            // nCreateSize is how far the text overruns the box; for example text 200 wide in a box
            // 150 wide gives 50.
            nCreateSize = (int)Math.Abs(fMaxBaseStringWiidth - fMaxStringWidth);

            if (fMaxBaseStringWiidth > fMaxStringWidth)
            {
                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                // In that example the panel is 250 wide with Left at box.Left - 50 - 50 + 2 =
                // box.Left - 98, so its right edge sits 2 pixels past the box's right edge and the
                // extra width grows to the left.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nCreateSize - (int)(fMaxBaseStringWiidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fMaxBaseStringWiidth * 1.25);
                paneMaxLengthSubTextBox.Height = (((MaxByteLengthTextBox)sender).Height) * 2;

                // If a panel placed 4 pixels below the box would pass the bottom of the primary
                // screen's working area, it is placed higher up instead. Both Top values add the
                // parent's Top to the box's Top.
                if ((((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height) > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }

                // The panel is clamped at the left edge so a long text near the left side does not
                // push it to a negative Left.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }


                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                // The text box is centred vertically in the panel and inset 4 pixels from its left
                // edge.
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);

                // The change flag starts as false for each overlay session;
                // txtMaxByteLengthSubTextBox_Leave sets it only when the text copied back differs.
                bMaxByteLengthTextBoxIsChange = false;

                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;

                // BringToFront draws the overlay above the controls it covers.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// If the form loses activation while the overlay has focus, focus goes back to the control
        /// named in strLastFocusControl and all its text is selected. The cast needs that control
        /// to be a MaxByteLengthTextBox.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// F2 (list edit) is disabled while this kind of control has focus and enabled by
        /// Cbx_GotFocus; pnInputFrame_MouseClick copies that state into context-menu item 0.
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = false;
        }

        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress stops Return from reaching KeyPress, so no newline is typed into
            // the box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The check uses nTotalMoney, not the label's text: any formatted total longer than 15
        /// characters is replaced by 15 asterisks, so 999,999,999,999 (15 characters) is shown but
        /// 1,000,000,000,000 (17) is not.
        /// </summary>
        private void lblTotalMoney_TextChanged(object sender, EventArgs e)
        {
            string _TotalMoney = string.Format("{0:N0}", nTotalMoney);
            if (_TotalMoney.Length > 15)
            {
                lblTotalMoney.Text = "***************";
            }
        }

        /// <summary>
        /// Same 15-character limit as the money total, checked against nTotalStock.
        /// </summary>
        private void lblTotalStock_TextChanged(object sender, EventArgs e)
        {
            string _TotalStock = string.Format("{0:N0}", nTotalStock);
            if (_TotalStock.Length > 15)
            {
                lblTotalStock.Text = "***************";
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // On a right click, the first menu item is enabled only when btnF2Input is enabled,
            // and then the input context menu is shown.
            if (e.Button == MouseButtons.Right)
            {
                if (!btnF2Input.Enabled)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }

                //右クリックメニュー表示
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            this.OnTWNDF2();
        }

        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // bEscFrameInput is set before F11 is clicked, so a Combo0_Leave that follows skips
            // the relation dialog and clears the flag.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        private void Mnu_End_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }
        #endregion

        #region "ファンクションボタンイベント"
        /// <summary>
        /// F1ヘルプボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // The grid takes focus only in display mode, so an open input frame keeps its focus
            // while help is shown.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }

            Common.LoadHelpFile(this, "N\\N010-15Dlg.htm");
        }

        /// <summary>
        /// F2変更ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Starts editing the current record. The record index is the grid row divided by 2,
            // for example grid row 7 gives record 3. The grid is disabled while the input frame is
            // open.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            grdTWND.Enabled = false;
            //データグリッドの現在行から現在アクティブな行インデックスを取得
            int i = grdTWND.CurrentRow.Index / 2;

            // The input controls are built before SetCurRowInputData fills them with the record's
            // values.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // 表示用画面⇒入力用画面にデータをセット
            SetCurRowInputData(i);

            //アクティブな行以外をグレー
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F3追加ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            // 表示⇒入力モードへ変更
            nGrdRowIdx = this.grdTWND.Rows.Count - 2;
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
            this.grdTWND.ClearSelection();
            // The selection handler is called directly after the current cell is set and the
            // selection is cleared, so whatever depends on the current row is brought up to date
            // before input mode starts.
            this.grdTWND_SelectionChanged(this.grdTWND, e);
            this.grdTWND.Enabled = false;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // Recorded after the current cell moved to the last pair, so ShowFocusedRows greys
            // every row except the one being added.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            //アクティブな行以外をグレー
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F4削除ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //データグリッドの現在行から現在アクティブな行インデックスを取得
            int i = nGrdRowIdx / 2;

            // A row pair past the last record, where i equals lstData.Count, has nothing to
            // delete, so the handler returns before any dialog.
            if (i == lstData.Count)
            {
                return;
            }

            grdTWND.Focus();

            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            //確認メッセージ
            DialogResult rtn = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (rtn == DialogResult.Yes)
            {
                // The totals below read lstData[i] before RemoveAt, so they subtract the record
                // that was just removed from the grid.
                DeleteGridData(i);

                //合計欄の金額値を削除
                nTotalMoney -= lstData[i].F15T_Money;
                lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
                nTotalStock -= lstData[i].F15T_Stock;
                lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);

                //テキストボックスデータリスト削除
                lstData.RemoveAt(i);

                Common.SetGridBackground(grdTWND, ROWLINENO);

                // If the current row now lies past the last record, the cursor moves back to the
                // bottom row of the previous pair, except in the first pair: grid row 6 becomes 5
                // (even, minus 1) and row 7 also becomes 5 (odd, minus 2).
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count)
                {

                    if (grdTWND.CurrentRow.Index / 2 != 0)
                    {
                        if (grdTWND.CurrentRow.Index % 2 == 0)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        }
                        else
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                        }
                    }
                }
            }

            // With no records left the cursor goes to the first grid row.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];


            // Calls the selection handler directly so the state that depends on the current row is
            // refreshed after the delete.
            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// F5コピーボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            int iRowNo;
            // In paste state N014Dlg asks where to put the copy. bCopyOrMove is cleared and
            // Dotimer is stopped whatever the dialog returns, so cancelling also ends the copy.
            if (btnF5Disp.Text == "貼り付け")
            {
                N014Dlg objDlg014 = new N014Dlg();
                objDlg014.ShowDialog();
                bCopyOrMove = false;
                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (objDlg014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objDlg014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    iRowNo = nGrdRowIdx / 2;

                    //コピー専用貼り付け（貼り付け）無しの場合
                    GridPasteDataOfCopyRow(objCopyOrMoveData, iRowNo, objDlg014.nDialogResult);

                    // When the pasted record has F15T_LineNo 0 after GridPasteDataOfCopyRow, every
                    // F15T row for the current nKDATNo and nUtiwakeID is deleted and lstData is
                    // written back with line numbers 100, 200, 300 and so on; otherwise only the
                    // copy is inserted.
                    if (objCopyOrMoveData.F15T_LineNo == 0)
                    {
                        // objF15T refers to the same list as lstData, so the line numbers are set
                        // on lstData's own records.
                        List<F15T> objF15T = lstData;
                        F15T_BLL.DeleteData("F15T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int i = 0; i < objF15T.Count; i++)
                        {
                            objF15T[i].F15T_LineNo = (i + 1) * 100;
                            F15T_BLL.InsertData(objF15T[i]);
                        }

                        // Utiwake ID 15 reads through GetData, and every other ID reads the F15T
                        // table through GetDataByTableName.
                        if (ADX8Dlg.nUtiwakeID == 15)
                            lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        else
                            lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
                    }
                    else
                    {
                        F15T_BLL.InsertData(objCopyOrMoveData);

                        if (ADX8Dlg.nUtiwakeID == 15)
                            lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        else
                            lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
                    }
                }
                // The bar is unmasked, the row backgrounds are repainted and the list is reloaded
                // even when the paste is cancelled.
                SetMaskFunctionBar(FuncBarMaskMode.CopyUnMaskMode);
                Common.SetGridBackground(grdTWND, ROWLINENO);

                if (ADX8Dlg.nUtiwakeID == 15)
                    lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                else
                    lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
            }
            else
            {
                // Copy state: masks the bar for copy mode and remembers the selected record and
                // its index until the paste click.
                SetMaskFunctionBar(FuncBarMaskMode.CopyMaskMode);
                bCopyOrMove = true;
                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx / 2;
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }
            grdTWND.Focus();
        }

        /// <summary>
        /// F6移動ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            //前回の並び替えが違った場合は並び直しを行う
            SortResetCheck();

            if (btnF6Disp.Focused)
            {
                this.ActiveControl = null;
            }

            int iRowNo;
            if (btnF6Disp.Text == "貼り付け")
            {
                N014Dlg objDlg014 = new N014Dlg();
                objDlg014.ShowDialog();
                bCopyOrMove = false;
                Dotimer.Stop();
                Dotimer.Enabled = false;
                if (objDlg014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objDlg014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    iRowNo = nGrdRowIdx / 2;
                    // A move onto the record's own position changes nothing. Otherwise the source
                    // leaves the totals, the database (by line number), the grid and lstData, in
                    // that order, before it is pasted at the target.
                    if (iRowNo != nCopyOrMoveRow)
                    {
                        //移動の場合は移動元のデータを一旦削除
                        nTotalMoney -= objCopyOrMoveData.F15T_Money;
                        nTotalStock -= objCopyOrMoveData.F15T_Stock;
                        F15T_BLL.DeleteByLineNo(objCopyOrMoveData.F15T_KDAT_No, objCopyOrMoveData.F15T_KUIT_UtiwakeID, objCopyOrMoveData.F15T_LineNo);
                        DeleteGridData(nCopyOrMoveRow);
                        lstData.RemoveAt(nCopyOrMoveRow);

                        //移動先にデータ貼り付け
                        GridPasteDataOfMoveRow(objCopyOrMoveData, iRowNo, objDlg014.nDialogResult);

                        // Same renumbering to 100, 200, 300… as the copy paste, followed by
                        // DataToView to redraw the grid from the reloaded list.
                        if (objCopyOrMoveData.F15T_LineNo == 0)
                        {
                            List<F15T> objF15T = lstData;
                            F15T_BLL.DeleteData("F15T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < objF15T.Count; i++)
                            {
                                objF15T[i].F15T_LineNo = (i + 1) * 100;
                                F15T_BLL.InsertData(objF15T[i]);
                            }

                            if (ADX8Dlg.nUtiwakeID == 15)
                                lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            else
                                lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
                            DataToView();
                        }
                        else
                        {
                            F15T_BLL.InsertData(objCopyOrMoveData);
                        }

                        //移動後の行オーダー番号を正しく順にする
                        RecordSeqUpdate();
                    }
                }
                SetMaskFunctionBar(FuncBarMaskMode.MoveUnMaskMode);
                Common.SetGridBackground(grdTWND, ROWLINENO);
            }
            else
            {
                // Move state: masks the bar for move mode and remembers the source record and its
                // index until the paste click.
                SetMaskFunctionBar(FuncBarMaskMode.MoveMaskMode);
                bCopyOrMove = true;
                nGrdRowIdx = grdTWND.CurrentRow.Index;
                nCopyOrMoveRow = nGrdRowIdx / 2;
                objCopyOrMoveData = lstData[nCopyOrMoveRow];
            }
            grdTWND.Focus();
        }

        /// <summary>
        /// F7行挿入ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;

            //現在のグリッド選択行番号を取る
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            //データグリッドの現在行から現在アクティブな行インデックスを取得
            int i = nGrdRowIdx / 2;

            //グリッドにフォーカス移動
            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N014Dlg addnDlg = new N014Dlg();
            addnDlg.ShowDialog();
            nNewPosIdx = addnDlg.nDialogResult;
            // Above keeps the cursor on the current pair, for example grid row 4 inserts at record
            // 2. Below inserts at i + 1 and moves the cursor down one pair, so row 4 becomes row
            // 6. Cancel unmasks the bar and never enters input mode.
            switch (addnDlg.nDialogResult)
            {
                //上に挿入
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    InsertGridNewRow(i);
                    break;

                //下に挿入
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    InsertGridNewRow(i + 1);
                    nGrdRowIdx = nGrdRowIdx + 2;
                    break;

                //キャンセル
                default:
                    SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                    return;
            }

            // The current cell is placed on the new blank pair before input mode starts and the
            // input controls are built and cleared for it.
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(grdTWND, ROWLINENO);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(this.grdTWND, e);
            CreateInputControl();
            InitInputData();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            //アクティブな行以外をグレー
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F7行挿入ボタンLeaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            // Leaving F7 records it as the last focused function button, the same as clicking it
            // does.
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// F8印刷ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N060Dlg objN060Dlg = new N060Dlg();
            // The print dialog gets the current lstData as its data.
            objN060Dlg.opt8Prt.SetF15TData(lstData);
            objN060Dlg.ShowDialog();
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            // After printing the bar is first fully unmasked and then masked again for an empty
            // list, or for a cursor past the last record pair, for example row 6 or later when
            // there are 3 records.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }
        #endregion
    }
}
