/*
 * Handles the events of the F05T list form. grdTWND shows each item of lstData on two grid rows,
 * followed by a trailing blank pair. A grid row index divided by 2 therefore gives the item index,
 * and rows at or past lstData.Count * 2 belong to the blank entry. The display-mode function
 * buttons move into input mode to edit or add an item, delete items while keeping nTotalMoney and
 * nTotalInterest in step, copy or move an item over two presses that share objCopyOrMoveData and
 * nCopyOrMoveRow, insert rows, open dialogs, toggle sorting and reload from F05T_BLL.
 * SetMaskFunctionBar masks the function bar while a dialog or edit is pending. A
 * MaxByteLengthTextBox whose text is wider than the box gets a wider overlay text box when
 * entered, and tooltips, a right-click menu and a calculator support entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using AccOpt8DAL;
using AccOpt8BLL;
using Common;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// Acts only while bFirstClickTextBox is true and focus did not come from the overlay
        /// itself, so returning from the overlay does not reopen it. When
        /// CreateMaxByteLengthTextBox shows the overlay, the overlay receives focus; otherwise the
        /// entered box keeps focus and its text is selected.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox == true && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                // Keeps the name of the control that had focus before this one, before
                // strLastFocusControl moves on.
                strFocusBeforeLastFocusControl = strLastFocusControl;
                this.CreateMaxByteLengthTextBox(sender);
                if (txtMaxByteLengthSubTextBox.Visible == true)
                {
                    // The overlay and its panel take the entered box's TabIndex, so tabbing out of
                    // the overlay continues from the same place in the tab order.
                    txtMaxByteLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    this.CreateMaxByteLengthTextBox(sender);

                    // BeginInvoke runs the focus change after the Enter event has finished, so
                    // focus changes still pending from the Enter do not override it.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // The same deferral applies when the text fits: the original box is focused
                    // again and its whole text selected after Enter completes.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        ((ControlHelper.MaxByteLengthTextBox)sender).Focus();
                        ((ControlHelper.MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Later Enter events skip all of this until bFirstClickTextBox is set to true
                // again.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Detects a triple click by counting mouse-ups. Each mouse-up stops the timer and restarts
        /// it, and a Tick resets the count, so the clicks must come less than the interval apart.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;
            // Example: three mouse-ups, each under 500 ms after the last, give _clicks 1, 2, 3.
            // The third selects all text and sets the count back to 0.
            if (_clicks == 3)
            {
                ((ControlHelper.MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            // This also runs right after a triple click, when _clicks has just been reset to 0, so
            // the timer is started again.
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                // The Tick handler stops the timer and clears the count, so a pause ends the
                // current click sequence.
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }


        /// <summary>
        /// Compares the measured width of the box's text (sw) with the box width (tw). When the
        /// text is wider, a panel 1.25 times the text width holding a copy of the text is placed
        /// below the box, or above it near the bottom of the screen. When the text fits, the
        /// overlay is cleared and hidden.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float sw = 0;
            float tw = 0;
            int diff = 0;

            sw = Common.TextWidth(((ControlHelper.MaxByteLengthTextBox)sender).Text, ((ControlHelper.MaxByteLengthTextBox)sender).Font);
            tw = ((ControlHelper.MaxByteLengthTextBox)sender).Width;
            // diff is how far the text overflows. Example: sw 200 and tw 120 give diff 80.
            diff = (int)(Math.Abs(sw - tw));
            if (sw > tw)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The left edge is shifted back by the overflow plus a quarter of the text width.
                // Worked through with Width 1.25*sw, the panel's right edge comes out at the box's
                // right edge plus 2 (before integer truncation). Example: Left 300, sw 200, tw 120
                // gives Left 172 and Width 250, so the right edge is at 422 against the box's 420.
                paneMaxLengthSubTextBox.Left = ((ControlHelper.MaxByteLengthTextBox)sender).Left - diff - (int)(sw * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(sw * 1.25);
                // The panel is twice as tall as the source box.
                paneMaxLengthSubTextBox.Height = ((ControlHelper.MaxByteLengthTextBox)sender).Height * 2;

                // Screen coordinates are needed because the fit test compares against the primary
                // screen's working area.
                Point screenPoint = ((ControlHelper.MaxByteLengthTextBox)sender).PointToScreen(Point.Empty);

                // Tests whether a panel placed 4 pixels below the box would extend past the
                // working-area height of the primary screen.
                if (screenPoint.Y + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // The above-the-box position subtracts the font size in points, truncated to
                    // int, and a 4-pixel gap from the box's Top, offset by the parent's Top.
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top + (((ControlHelper.MaxByteLengthTextBox)sender).Top - (int)((ControlHelper.MaxByteLengthTextBox)sender).Font.Size) - 4;
                }
                else
                {
                    // The default position is 4 pixels below the box's bottom edge, offset by the
                    // parent's Top.
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top + ((ControlHelper.MaxByteLengthTextBox)sender).Top + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4;
                }
                // A large overflow can push the computed Left below zero, so it is pinned to 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }

                // The text box sits 4 pixels inside the panel and is 7 pixels narrower than it.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                // Vertical centring uses the overlay's height as it stands before it is set to
                // 1.25 times the source height further down. Example: panel 40 and text box 24
                // give an offset of 8.
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Copying MaxByteLength makes the overlay enforce the same byte limit as the
                // source box.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((ControlHelper.MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((ControlHelper.MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((ControlHelper.MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((ControlHelper.MaxByteLengthTextBox)sender).Height * 1.25);

                // The change flag is cleared after Text is copied in, so only edits made
                // afterwards count as changes.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                // BringToFront draws the overlay above the neighbouring controls it overlaps.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // The text fits, so the overlay is emptied and both the panel and the text box are
                // hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// If the form loses activation while the overlay has focus, focus returns to the control
        /// named by strLastFocusControl and its text is selected. Controls.Find searches all child
        /// controls and the first match is used; the cast requires that control to be a
        /// MaxByteLengthTextBox.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused == true)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// ComboBoxのGotFocusイベント
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // pnInputFrame_MouseClick reads btnF2Input.Enabled to decide whether the first
            // right-click menu item is enabled.
            this.btnF2Input.Enabled = false;
        }

        /// <summary>
        /// CheckBoxのGotFocusイベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // Enables F2 input again when a CheckBox gets focus.
            this.btnF2Input.Enabled = true;
        }

        /// <summary>
        /// 入力モードにてEnter入力でControl移動処理を行わないための処理
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e"></param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Return key from reaching the control, so it triggers
                // no default key handling.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The check uses nTotalMoney, not the label text. Example: 999,999,999,999 is 15
        /// characters and is kept, while 1,000,000,000,000 is 17 characters and is replaced by the
        /// 15 asterisks.
        /// </summary>
        private void lblTotalMoney_TextChanged(object sender, EventArgs e)
        {
            string strGoukei = string.Format("{0:N0}", nTotalMoney);
            if (strGoukei.Length > 15)
            {
                this.lblTotalMoney.Text = "***************";
            }
        }
        /// <summary>
        /// Same 15-character limit as the money total, applied to nTotalInterest and
        /// lblTotalInterest.
        /// </summary>
        private void lblTotalInterest_TextChanged(object sender, EventArgs e)
        {
            string strGoukei = string.Format("{0:N0}", nTotalInterest);
            if (strGoukei.Length > 15)
            {
                this.lblTotalInterest.Text = "***************";
            }
        }
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Background, then border, then text, so the text is drawn on top.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。
        /// メッセージを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a move that changes both X and Y sets the tooltip again; a move along one axis
            // alone leaves it untouched.
            if (e.X != nLast_X && e.Y != nLast_Y)
            {
                this.toolTip1.SetToolTip(this.ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        /// <summary>
        /// InputFrameマウスクリック
        /// 右クリックのとき、PopUpメニューを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open the context menu.
            if (e.Button == MouseButtons.Right)
            {
                // A click inside a top-left area the size of the first cell of grdInputControls,
                // measured in pnInputFrame coordinates, shows no menu.
                if (e.Y <= this.grdInputControls.Rows[0].Cells[0].Size.Height && e.X <= (this.grdInputControls.Rows[0].Cells[0].Size.Width + 1))
                    return;

                // Item 0 of the menu mirrors whether btnF2Input is enabled, which Combo_GotFocus
                // and Cbx_GotFocus switch.
                if (!btnF2Input.Enabled)
                    cntxtInputRightMenu.Items[0].Enabled = false;
                else
                    cntxtInputRightMenu.Items[0].Enabled = true;

                // The menu opens at the click's coordinates, taken relative to grdInputControls.
                cntxtInputRightMenu.Show(this.grdInputControls, e.X, e.Y);
            }
        }

        /// <summary>
        /// その他行のマークをつける
        /// Click時、その他行のマークをつけたのかと、外すするのかを判断して処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            // PtbxHoka_Change decides whether the mark is being set or removed.
            PtbxHoka_Change();
        }

        /// <summary>
        /// InputFrameマウス移動
        /// その他行のマーク上にあるとき、メッセージを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip area is a top-left region the size of ptbxHoka. Outside it the tooltip
            // is cleared.
            if (e.Y <= this.ptbxHoka.Height && e.X <= (this.ptbxHoka.Width + 1))
            {
                // As in ptbxHoka_MouseMove, the text is set again only when both coordinates have
                // changed since the last update.
                if (e.X != nLast_X && e.Y != nLast_Y)
                {
                    this.toolTip1.SetToolTip(this.pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                this.toolTip1.SetToolTip(this.pnInputFrame, string.Empty);
            }
        }

        /// <summary>
        /// 画面右クリック時、表示されるメニューの実装
        /// 編集処理を行ってから
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            // Runs the same edit routine as the F2 key in input mode.
            OnTWNDF2();
        }

        /// <summary>
        /// 画面右クリック時、表示されるメニューの実装
        /// 明細入力をキャンセルする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // bEscFrameInput is set before the click, so it is already true when btnF11Input's
            // Click handlers run.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        /// <summary>
        /// 画面右クリック時、表示されるメニューの実装
        /// 明細入力を終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            // Reuses the F12 input button's Click handlers to end entry.
            btnF12Input.PerformClick();
        }

        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // When the input frame is hidden, focus goes to the grid before the help file opens.
            if(!pnInputFrame.Visible)
                this.grdTWND.Focus();

            Common.LoadHelpFile(this, @"N\N010-5Dlg.htm");
        }

        /// <summary>
        /// Enters input mode to edit the current item. The row index is saved first, then the input
        /// controls are titled, built and filled with the item at row / 2. Example: grid row 5
        /// gives item 2.
        /// </summary>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            // The grid is disabled while the input frame is in use.
            grdTWND.Enabled = false;
            int idx = grdTWND.CurrentRow.Index / 2;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            SetCurRowInputData(idx);
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Starts adding a new item on the trailing blank pair. Rows.Count - 2 is that pair's first
        /// row. Example: 3 items give 8 rows, so row 6 and item index 3, equal to lstData.Count.
        /// </summary>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            this.SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            nGrdRowIdx = grdTWND.Rows.Count - 2;
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            // The SelectionChanged handler is called directly, so the selection-dependent state is
            // updated immediately after the current cell is moved.
            this.grdTWND_SelectionChanged(grdTWND, e);

            grdTWND.Enabled = false;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();

            // The row index is read after the current cell has moved to the blank pair.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F4:行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int idx = nGrdRowIdx / 2;
            // The trailing blank pair has item index lstData.Count, so nothing is deleted there.
            if (idx == lstData.Count)
                return;
            else
            {
                grdTWND.Focus();
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                // Button2 (No) is the default answer to the delete prompt.
                DialogResult result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // The totals read lstData[idx] before RemoveAt. Reversing this order would
                    // subtract the following item's amounts, or fail for the last item.
                    DeleteGridData(idx);
                    nTotalMoney = nTotalMoney - lstData[idx].F05T_Money;
                    lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

                    nTotalInterest = nTotalInterest - lstData[idx].F05T_Interest;
                    lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);

                    lstData.RemoveAt(idx);
                    Common.SetGridBackground(grdTWND, UtiwakeSho_Define.ExecMode.TWND);

                    // If the current row is now past the last item, the cursor moves onto the last
                    // item's second row. Example: 2 items remain and the current row is 4 or 5;
                    // both give nGrdRowIdx 3.
                    if ((grdTWND.CurrentRow.Index / 2) >= lstData.Count && (grdTWND.CurrentRow.Index / 2) != 0)
                    {
                        if ((grdTWND.CurrentRow.Index % 2 == 0))
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        }
                        else
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                        }
                    }
                }
                // With no items left, row 0, the blank pair, becomes current.
                if (lstData.Count == 0)
                {
                    nGrdRowIdx = 0;
                }
                // When the user answers No, or the row is still within the data, nGrdRowIdx keeps
                // the row read at the start.
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                this.grdTWND_SelectionChanged(grdTWND, null);
            }
        }

        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            this.SortResetCheck();
            // Copy takes two presses. While the button does not read 貼り付け, the current item is
            // recorded as the source. When it does, the source is pasted before or after the
            // current item, as chosen in N014Dlg.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg frmN014 = new N014Dlg();
                    frmN014.ShowDialog();
                    bCopyOrMove = false;
                    // Dotimer is stopped and disabled once the paste dialog closes, whatever was
                    // chosen.
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        var selectedRowIndex = nGrdRowIdx / 2;
                        GridPasteDataOfCopyRow(objCopyOrMoveData, selectedRowIndex, frmN014.nDialogResult);
                        // A pasted item whose F05T_LineNo is 0 after GridPasteDataOfCopyRow makes
                        // the whole list be rewritten. All F05T rows for nKDATNo and nUtiwakeID
                        // are deleted and reinserted with line numbers 100, 200, 300 and so on.
                        if (objCopyOrMoveData.F05T_LineNo == 0)
                        {
                            // lstTmp refers to the same list as lstData, so the new line numbers
                            // are written into lstData's items.
                            List<F05T> lstTmp = lstData;
                            F05T_BLL.DeleteData("F05T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstTmp.Count; i++)
                            {
                                lstTmp[i].F05T_LineNo = (i + 1) * 100;
                                F05T_BLL.InsertData(lstTmp[i]);
                            }
                            // KOTOHOKA items are read with GetData; every other nUtiwakeID uses
                            // GetDataByTableName on F05T.
                            if (ADX8Dlg.nUtiwakeID != (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA)
                                lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                            else
                                lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            F05T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA)
                                lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                            else
                                lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, UtiwakeSho_Define.ExecMode.TWND);

                    // This reload runs in every paste outcome, including when N014Dlg returns
                    // neither position, so lstData is replaced with the query result.
                    if (ADX8Dlg.nUtiwakeID != (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA)
                        lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                    else
                        lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    break;
                default:
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    // objCopyOrMoveData refers to the list's item itself, not a separate copy.
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // If the button has focus, ActiveControl is cleared so nothing on the form is active
            // before the dialog opens.
            if (btnF6Disp.Focused == true)
            {
                this.ActiveControl = null;
            }
            // Move follows the same two-press pattern as F5. On paste, the source item is removed
            // from the database, the grid and lstData, and is then pasted at the chosen position.
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg frmN014 = new N014Dlg();
                    frmN014.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || frmN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;

                        // selectedRowIndex is computed before the source is removed. Example:
                        // moving item 1 with the cursor on item 3 passes 3, while the list now
                        // holds the old item 3 at index 2.
                        int selectedRowIndex = nGrdRowIdx / 2;

                        // Pasting onto the source item itself changes nothing.
                        if (selectedRowIndex != nCopyOrMoveRow)
                        {
                            // The totals are reduced by the moved item's amounts before it is
                            // deleted.
                            nTotalMoney = nTotalMoney - objCopyOrMoveData.F05T_Money;
                            nTotalInterest = nTotalInterest - objCopyOrMoveData.F05T_Interest;
                            F05T_BLL.DeleteByLineNo(objCopyOrMoveData.F05T_KDAT_No, objCopyOrMoveData.F05T_KUIT_UtiwakeID, objCopyOrMoveData.F05T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            GridPasteDataOfMoveRow(objCopyOrMoveData, selectedRowIndex, frmN014.nDialogResult);

                            // The same full renumbering as in copy: rows rewritten as 100, 200,
                            // and so on, then reloaded and redrawn by DataToView.
                            if (objCopyOrMoveData.F05T_LineNo == 0)
                            {
                                List<F05T> lstTmp = lstData;
                                F05T_BLL.DeleteData("F05T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < lstTmp.Count; i++)
                                {
                                    lstTmp[i].F05T_LineNo = (i + 1) * 100;
                                    F05T_BLL.InsertData(lstTmp[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA)
                                    lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                                else
                                    lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                this.DataToView();
                            }
                            else
                            {
                                F05T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs after the database writes for the move.
                            RecordSeqUpdate();


                        }
                    }
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, UtiwakeSho_Define.ExecMode.TWND);
                    break;
                default:
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        /// <summary>
        /// F7 行挿入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            // Inserts a blank item before or after the current one and goes straight into input
            // mode for it.
            this.SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int idx = nGrdRowIdx / 2;

            grdTWND.Focus();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg frmN014 = new N014Dlg();
            frmN014.ShowDialog();
            // The chosen position is kept in nNewPosIdx.
            nNewPosIdx = frmN014.nDialogResult;

            switch (frmN014.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    this.InsertGridNewRow(idx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    // Inserting after the current item moves the cursor to the new pair's first
                    // row. Example: row 4 (item 2) inserts at item 3 and moves to row 6.
                    InsertGridNewRow(idx + 1);
                    nGrdRowIdx += 2;
                    break;
                default:
                    // Any other result from N014Dlg, such as closing the dialog, restores the
                    // function bar and does nothing more.
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(grdTWND, UtiwakeSho_Define.ExecMode.TWND);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(grdTWND, e);
            CreateInputControl();
            InitInputData();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F7のLeaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            // Records F7 as the last focused button whenever focus leaves it.
            strLastFocusButton = btnF7Disp.Name;
        }

        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg frmN060 = new N060Dlg();
            // The print dialog receives the current lstData.
            frmN060.opt8Prt.SetF05TData(lstData);
            frmN060.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // After the dialog closes, the mask is adjusted: NullDataMaskMode when there are no
            // items, SelectMaskMode when the cursor is on the trailing blank pair.
            if (lstData.Count == 0)
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            this.SortResetCheck();
            grdTWND.Focus();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg frmN050 = new N050Dlg();
            frmN050.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // Same blank-pair check as after the F8 dialog.
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// Toggles sorting based on the button text. A label other than 元に戻す opens N040Dlg to
        /// choose a sort. Otherwise N041Dlg offers Yes to reload in the default order, Retry to
        /// sort again, or any other result to keep the current order after a LAN check.
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int idx = 0;
            int KUIT_StmtNo = 0;

            bool KUIT_MoneySo = false;

            // bSorting stays true until the end of this handler or an early return below.
            bSorting = true;
            int nRet = 0;

            grdTWND.Focus();

            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            if (btnF11Disp.Text != "元に戻す")
            {
                // ボタンが「並べ替え」ラベルの場合
                idx = ADX8Dlg.nUtiwakeID - 1;
                // nUtiwakeID is 1-based and lstKUIT is indexed from 0. Example: ID 3 uses
                // lstKUIT[2].
                N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[idx].KUIT_EditID);
                frmN040.ShowDialog();
                if (frmN040.dlgResult == DialogResult.OK)
                {
                    KUIT_StmtNo = ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
                    KUIT_MoneySo = ADX8Dlg.lstKUIT[idx].KUIT_MoneySort;
                    // A KUIT_STMT_No of 0 together with KUIT_MoneySort false after the dialog
                    // means no sort was set. The handler then restores the mask and leaves without
                    // reloading.
                    if (KUIT_StmtNo == 0 && KUIT_MoneySo == false)
                    {
                        this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    
                    // After sorting, the top row becomes current and is scrolled into view, and
                    // the button offers undo.
                    TWND_ReLoad();

                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;

                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // ボタンが「元に戻す」ラベルの場合
                N041Dlg frmN041 = new N041Dlg();
                frmN041.ShowDialog();
                if (frmN041.dlgResult == DialogResult.Yes)
                {
                    // TWND_FormLoading is called with null arguments to reload the list in its
                    // default order.
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    // 並びは科目順に戻す
                    btnF11Disp.Text = "並べ替え";
                }
                else if (frmN041.dlgResult == DialogResult.Retry)
                {
                    idx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg frmN040 = new N040Dlg(ADX8Dlg.lstKUIT[idx].KUIT_EditID);

                    frmN040.ShowDialog();

                    if (frmN040.dlgResult == DialogResult.OK)
                    {
                        KUIT_StmtNo = ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
                        KUIT_MoneySo = ADX8Dlg.lstKUIT[idx].KUIT_MoneySort;
                        if (KUIT_StmtNo == 0 && KUIT_MoneySo == false)
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }
                            bSorting = false;
                            return;
                        }
                        TWND_ReLoad();

                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    // The LAN check result decides the outcome. -2 shows LAN_Err and -5 shows
                    // DATA_UPDATE; both reload and then close the form.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nRet = Common.LANCompeteCheck();
                    if (nRet == -2)
                    {
                        Common.ErrMessage(Msg_Define.Msg_No.LAN_Err, ADX8Dlg.strPROGRNAME);
                        this.TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (nRet == -5)
                    {
                        Common.ErrMessage(Msg_Define.Msg_No.DATA_UPDATE, ADX8Dlg.strPROGRNAME);
                        this.TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        // A current row past the last item's second row moves to the top. Example:
                        // 3 items cover rows 0 to 5, so row 6 or 7 resets to 0.
                        if (grdTWND.CurrentRow.Index > (lstData.Count * 2) - 1)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        // When no reset happens, nGrdRowIdx keeps whatever value earlier handlers
                        // left in it.
                        grdTWND.FirstDisplayedScrollingRowIndex = this.nGrdRowIdx;
                    }
                }
            }

            bSorting = false;

            // The bar is unmasked, then masked again for selection if the cursor is on the
            // trailing blank pair.
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F5:再表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Both totals are zeroed before the reload. The labels are written from them only
            // after DataToView has run.
            this.nTotalMoney = 0;
            this.nTotalInterest = 0;

            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA)
                lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
            else
            {
                lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, (int)UtiwakeSho_Define.UTIWAKE_CODE.KOTOHOKA);
            }

            // Two rows per item plus the trailing blank pair. Example: 3 items give 8 rows.
            this.grdTWND.RowCount = ((lstData.Count + 1) * 2);

            this.DataToView();

            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // The DataGridView indexer takes the column first; with nGrdRowIdx 0 this is the
            // top-left cell.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            Common.SetGridBackground(grdTWND, UtiwakeSho_Define.ExecMode.TWND);

            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
        }

        /// <summary>
        /// 電卓を開く
        /// </summary>
        private void OpenCalculator()
        {
            string strCalcResult = string.Empty;
            string strBack = string.Empty;
            double dTmp = 0;
            bool bReselect = false;

            // The calculator is positioned manually from the active control's right edge and the
            // form's location, minus the heights of the function bar, the F1 label and the total
            // frame.
            global::Common.Calculator.CalcForm calcFrm = new global::Common.Calculator.CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = this.pnMainFrame.Height - this.pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height + this.Location.Y - 192
            };

            // Only currency and float text boxes supply a start value; any other control starts
            // the calculator at 0. double.Parse accepts group separators by default, so "1,234"
            // gives 1234, but empty or non-numeric text throws.
            if (this.ActiveControl is ControlHelper.CurrencyTextBox || this.ActiveControl is ControlHelper.FloatTextBox)
            {
                strBack = this.ActiveControl.Text.ToString();
                dTmp = double.Parse(this.ActiveControl.Text.ToString());
            }

            calcFrm.strCalcInput = dTmp.ToString();
            calcFrm.bCheckInput = true;
            if (calcFrm.ShowDialog() == DialogResult.OK)
            {
                bReselect = true;
                strCalcResult = calcFrm.strCalcResult;
                double dRet;
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":

                        dTmp = double.Parse(strCalcResult);
                        // Truncates toward zero. Example: 12.7 becomes 12 and -12.7 becomes -12.
                        dTmp = dTmp >= (double)0 ? Math.Floor(dTmp) : Math.Ceiling(dTmp);
                        this.cTxtMoney.Text = string.Format("{0:N0}", dTmp);
                        // A result longer than 14 characters, separators included, is reverted.
                        // Example: 99,999,999,999 is 14 characters and is kept; 100,000,000,000 is
                        // 15 and restores strBack.
                        if (this.cTxtMoney.Text.Length > 14)
                        {
                            this.cTxtMoney.Text = strBack;
                        }
                        break;

                    case "cTxtInterest":

                        // Same truncation toward zero and 14-character limit as the money field.
                        dRet = double.Parse(strCalcResult);
                        dRet = dRet >= (double)0 ? Math.Floor(dRet) : Math.Ceiling(dRet);
                        this.cTxtInterest.Text = string.Format("{0:N0}", dRet);
                        if (this.cTxtInterest.Text.Length > 14)
                        {
                            this.cTxtInterest.Text = strBack;
                        }
                        break;

                    case "fTxtRate":

                        this.fTxtRate.Text = double.Parse(strCalcResult).ToString();
                        // The rate keeps decimals but is limited to 6 characters. Example: 12.345
                        // is kept, while 12.3456 is reverted to strBack.
                        if (this.fTxtRate.Text.Length > 6)
                        {
                            this.fTxtRate.Text = strBack;
                        }
                        break;
                    default:
                        break;
                }
            }
            // After an OK result, the caret moves to the end of the text with nothing selected.
            // The cast requires the active control to derive from TextBox.
            if (bReselect == true)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bReselect = false;
            }
        }
    }
}
