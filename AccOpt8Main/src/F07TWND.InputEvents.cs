/*
 * Handles the edit screen's input events: the overflow editor for byte-limited text boxes,
 * calendar date entry, the total-label overflow mask, the right-click menu and the function-key
 * buttons that edit, add, delete, copy, move, insert, sort and reload rows. Each entry of lstData
 * takes two grid rows, so a grid row index divided by 2 gives the list index, and the last pair of
 * grid rows is the total (計) row. Focus is tracked by name in strLastFocusControl and
 * strFocusBeforeLastFocusControl, which the overflow editor uses to find the box it must write
 * back to. Copy and move take two clicks: the first click stores the row in objCopyOrMoveData and
 * nCopyOrMoveRow, and a later click while the button reads 貼り付け pastes it and saves to the F07T
 * table. After a paste that leaves F07T_LineNo at 0, every row is renumbered 100, 200, 300 and the
 * table is rewritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System.Linq;
using System.Runtime.CompilerServices;
using static AccOpt8Main.F07TWND;
using AccOpt8Main.ControlHelper;


namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        #region イベント
        /// <summary>
        /// Writes the overflow editor's text back to the box it covers when the editor loses focus.
        /// The two focus names shift first, so strFocusBeforeLastFocusControl then holds the
        /// covered box's name. Controls.Find(...)[0] throws if no control has that name.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // Text is copied back only when it differs, so bMaxByteLengthTextBoxIsChange is set
            // only by a real edit.
            if (this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text) == false)
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // The selection is read now because the editor is hidden below and the lambda runs
            // later, after pending messages, so the same caret range is restored in the covered
            // box.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke(new MethodInvoker(() =>
            { /*フォームが描画された後の為、必ず動く*/
                ((MaxByteLengthTextBox)(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0])).Select(nStart, nLength);
            }
            ));

            // Re-arms txtMaxByteLengthTextBox_Enter, so the next entry into a byte-limited box may
            // open the editor again.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// Opens the overflow editor the first time a byte-limited box is entered, unless focus is
        /// coming back from the editor itself. Without that check, the write-back in the editor's
        /// Leave would reopen it at once.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // bFirstClickTextBox stays false from here until the editor's Leave sets it again, so
            // re-entering the same box does not rebuild the overlay.
            if (bFirstClickTextBox == true && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                this.CreateMaxByteLengthTextBox(sender);
                // CreateMaxByteLengthTextBox shows the editor only when the text is wider than the
                // box. Focus and SelectAll are queued with BeginInvoke so they run after the Enter
                // event has finished.
                if (txtMaxByteLengthSubTextBox.Visible == true)
                {
                    // The editor and its panel take the covered box's TabIndex so tab order
                    // continues from the original field.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    this.CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Counts mouse-ups to detect a triple click that selects all text. Each mouse-up stops the
        /// timer and adds one, and the third selects all and resets the count to 0. Otherwise a 500
        /// ms timer is restarted, and if it fires before the next mouse-up the count drops to 0. So
        /// three mouse-ups each within 500 ms of the previous one select all.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// Sizes and places the overflow editor over a byte-limited box when its text is too wide
        /// to show. For example, with a text width of 200 and a box width of 120, nSubstractNumber
        /// is 80, the panel's Left is the box Left minus 80 minus 50 plus 2, and its width is 250.
        /// The panel is twice the box height.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float nSenderWidth = 0;
            float nSenderColumWidth = 0;
            int nSubstractNumber = 0;
            nSenderWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            nSenderColumWidth = ((MaxByteLengthTextBox)sender).Width;
            nSubstractNumber = (int)Math.Abs(nSenderWidth - nSenderColumWidth);
            // Narrower text hides the editor and clears it instead of showing it.
            if (nSenderWidth > nSenderColumWidth)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nSubstractNumber - (int)(nSenderWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(nSenderWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If a panel placed under the box would pass the bottom of the primary screen's
                // working area, it goes above the box instead. Parent.Top is added in both cases,
                // so the panel is positioned in the parent's container coordinates.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = (((MaxByteLengthTextBox)sender).Parent.Top) + (((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size) - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = (((MaxByteLengthTextBox)sender).Parent.Top) + (((MaxByteLengthTextBox)sender).Top) + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps to the left edge, because a wide text can shift Left below 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The editor is inset 4 px inside the panel, centred vertically and 7 px narrower
                // than it. It takes the box's byte limit, font and text, so edits are held to the
                // same limit.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 5 / 4;
                // Cleared here so the Leave handler reports only edits made in this editor
                // session.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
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
        /// ウィンドウがDeactivateされた時、サブテキストボックスからフォーカスを元のテキストボックスへ戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // When the window is deactivated while the overflow editor has focus, focus goes to
            // the control named strLastFocusControl and its text is selected. The cast assumes
            // that control is a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)((this.Controls.Find(strLastFocusControl, true)[0]))).SelectAll();
            }
        }
        #region Combo & KeyDown

        /// <summary>
        /// ComboBox,DateTimeControlで行われる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // F2 stays disabled while a ComboBox or date control has focus.
            // pnInputFrame_MouseClick copies this state to the first context-menu item.
            this.btnF2Input.Enabled = false;
        }

        /// <summary>
        /// cbxControlで行われる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            this.btnF2Input.Enabled = true;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppresses the Return key so it is not passed on to the text box.
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region overridden functions
        /// <summary>
        /// with Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.SetDateTime();
        }

        private void SetDateTime()
        {
            // Uses the end of the calendar selection as a short date string with its slashes
            // removed. The digit order therefore follows the current culture's short date pattern.
            string strDateTimeTextBoxValue = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);
            // Only imMask0 takes the picked date. For any other focused control the calendar just
            // closes.
            if (strLastFocusControl == this.imMask0.Name)
            {
                imMask0.Text = (Common.ConvertToDateTime((strDateTimeTextBoxValue), Common.EDateType.EDateTypeSura, "/"));
                imMask0.Focus();
            }
            pnMonthCalendar.Visible = false;
            bTextChange = false;
        }
        /// <summary>
        /// with Mouse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            pnMonthCalendar.Visible = false;
        }
        #endregion

        private void TotalMoney_TextChanged(object sender, EventArgs e)
        {
            // The guard skips the already masked text, because Convert.ToDecimal would throw on
            // asterisks. It also stops the recursion when the Text assignment below raises
            // TextChanged again.
            if (((Label)sender).Text.Equals("***************") == false)
            {
                string strMoney = string.Format("{0:N0}", Convert.ToDecimal(((Label)sender).Text));
                // Values whose formatted form is longer than 15 characters are masked. For
                // example, 999,999,999,999 is 15 characters and shows, while 1,000,000,000,000 is
                // 17 characters and becomes asterisks.
                if (strMoney.Length > 15)
                {
                    ((Label)sender).Text = "***************";
                }
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Before the right-click menu opens, its first item is enabled only when btnF2Input is
            // enabled. The menu is shown at the click's X and Y relative to grdInputControls.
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
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        #region Menu_Items
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            this.OnTWNDF2();
        }
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // The flag is set before PerformClick, so it is already true when btnF11Input's Click
            // handler runs.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }
        #endregion
        #endregion

        #region Button Clicks
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // The grid takes focus only in display mode, when the input frame is hidden, before
            // the help page opens.
            if (pnInputFrame.Visible == false)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-7Dlg.htm");
        }

        /// <summary>
        /// ファンクションキー[F2]に関する処理
        /// カレント行のデータを入力フォームに設定し、入力モードに移行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // The grid row is saved before SortResetCheck runs and is used at the end to scroll
            // the edited rows into view. The row's data enters the input frame, and the grid is
            // disabled until input ends.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            int nSelRowIdx = grdTWND.CurrentRow.Index / 2;
            this.SetCurRowInputData(nSelRowIdx);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, this.pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // データグリッドビューを無効にする
            grdTWND.Enabled = false;
            InputControls_SizeChange();
            this.ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;

            // Rows.Count - 2 is the first row of the total pair. For example, with 3 entries there
            // are 8 rows and index 6 is chosen, which is also 3 × 2, the position of a new entry.
            // The selection change handler is called directly because only code changed the
            // current cell.
            nGrdRowIdx = this.grdTWND.Rows.Count - 2;  // 「計」行にセット
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            // データグリッドビューを無効にする
            grdTWND.Enabled = false;

            // 行追加と同じ処理
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // The input data is cleared, the control titles are sized from the grid, and then the
            // input controls are built.
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            //F2の処理にあるShowFocusedRows
            this.ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nSelRowIdx = nGrdRowIdx / 2;
            // An index equal to lstData.Count points at the total row, which cannot be deleted.
            if (nSelRowIdx == lstData.Count)
            {
                // 「計」行はスルー
                return;
            }

            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult dlgResult = MessageBox.Show(this, "選択行を削除しますか？",
                ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dlgResult == DialogResult.Yes)
            {
                // Each total is reduced by the row's amounts before RemoveAt, because they are
                // read from lstData[nSelRowIdx]. The labels are updated at the same time.
                DeleteGridData(nSelRowIdx);

                nTotalMoney -= lstData[nSelRowIdx].F07T_Money;   // 取引総合計表示
                lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
                nTotalJikaMoney -= lstData[nSelRowIdx].F07T_JikaMoney;    // 外貨取引総合計表示
                lblTotalJikaMoney.Text = string.Format("{0:N0}", nTotalJikaMoney);
                nTotalMoveMoney -= lstData[nSelRowIdx].F07T_MoveMoney;   // 事業移動取引総合計表示
                lblTotalMoveMoney.Text = string.Format("{0:N0}", nTotalMoveMoney);

                lstData.RemoveAt(nSelRowIdx);
                Common.SetGridBackground(this.grdTWND, 2);
                // 一致しなかったら、「合計行」で一致しないので（奇数=編集行数）、
                // あくまで一つ上に行く
                if ((this.grdTWND.CurrentRow.Index / 2) >= lstData.Count && (this.grdTWND.CurrentRow.Index / 2) != 0)
                {
                    if ((this.grdTWND.CurrentRow.Index % 2) == 0)
                    {
                        //前の行数の編集行
                        nGrdRowIdx = this.grdTWND.CurrentRow.Index - 1;
                    }
                    else
                    {
                        //2個前の行に編集行がある可能性を排除できる
                        nGrdRowIdx = this.grdTWND.CurrentRow.Index - 2;
                    }
                }
            }
            // When the list is empty, the cursor goes to row 0. When the user answers No,
            // nGrdRowIdx keeps the clicked row, and the cell is still reset so the selection
            // handler runs again.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// コピー・貼り付けについて
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();

            // 貼り付け pastes the stored copy. Any other label stores the current row as the copy
            // source.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    // nDialogResult chooses before or after the current row. Any other result
                    // pastes nothing, but the copy state still ends.
                    N014Dlg dlgN014 = new N014Dlg();
                    dlgN014.ShowDialog();
                    this.bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nSelRowIdx = nGrdRowIdx / 2;
                        this.GridPasteDataOfCopyRow(this.objCopyOrMoveData, nSelRowIdx, dlgN014.nDialogResult);
                        // An F07T_LineNo of 0 after the paste means the row got no line number.
                        // All rows for this KDATNo and UtiwakeID are then deleted and reinserted
                        // with line numbers 100, 200, 300 and so on. tmpLstData refers to the same
                        // list as lstData.
                        if (this.objCopyOrMoveData.F07T_LineNo == 0)
                        {
                            List<F07T> tmpLstData = lstData;
                            AccOpt8BLL.F07T_BLL.DeleteData("F07T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < tmpLstData.Count; i++)
                            {
                                tmpLstData[i].F07T_LineNo = (i + 1) * 100;
                                AccOpt8BLL.F07T_BLL.InsertData(tmpLstData[i]);
                            }
                            // UtiwakeID 7 is reloaded with GetData. Every other ID uses
                            // GetDataByTableName on F07T. The same split appears wherever the list
                            // is reloaded.
                            if (ADX8Dlg.nUtiwakeID != 7)
                            {
                                lstData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }

                        }
                        else
                        {
                            AccOpt8BLL.F07T_BLL.InsertData(this.objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 7)
                            {
                                lstData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }                            
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(this.grdTWND, 2);
                    if (ADX8Dlg.nUtiwakeID != 7)
                    {
                        lstData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                    }
                    else
                    {
                        lstData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    }
                    break;
                default:                    // コピー実行
                    // The copy step masks the function bar and stores the source row's list index
                    // and its entry for the later paste.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    this.bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    this.nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[this.nCopyOrMoveRow];           // コピー行を保存する
                    break;
            }
            grdTWND.Focus();
        }
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            // Clearing ActiveControl when the button has focus takes focus off it before the
            // dialog opens.
            if (btnF6Disp.Focused)
            {
                this.ActiveControl = null;
            }
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg dlgN014 = new N014Dlg();
                    dlgN014.ShowDialog();
                    this.bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nSelRowIdx = nGrdRowIdx / 2;
                        // Pasting onto the source row does nothing except end the move mode.
                        // Otherwise the source's amounts leave the totals, its database row is
                        // deleted by line number, and it is removed from the grid and the list
                        // before being inserted at the target.
                        if (nSelRowIdx != this.nCopyOrMoveRow)
                        {
                            nTotalMoney -= this.objCopyOrMoveData.F07T_Money;   // 取引総合計表示
                            nTotalJikaMoney -= this.objCopyOrMoveData.F07T_JikaMoney;    // 外貨取引総合計表示
                            nTotalMoveMoney -= this.objCopyOrMoveData.F07T_MoveMoney;   // 事業移動取引総合計表示
                            F07T_BLL.DeleteByLineNo(this.objCopyOrMoveData.F07T_KDAT_No, this.objCopyOrMoveData.F07T_KUIT_UtiwakeID, this.objCopyOrMoveData.F07T_LineNo);
                            DeleteGridData(this.nCopyOrMoveRow);
                            lstData.RemoveAt(this.nCopyOrMoveRow);
                            this.GridPasteDataOfMoveRow(this.objCopyOrMoveData, nSelRowIdx, dlgN014.nDialogResult);
                            // Same renumbering as the paste in F5. DataToView redraws the grid
                            // because every line number has changed.
                            if (this.objCopyOrMoveData.F07T_LineNo == 0)
                            {
                                List<F07T> tmpLstData = lstData;
                                AccOpt8BLL.F07T_BLL.DeleteData("F07T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < tmpLstData.Count; i++)
                                {
                                    tmpLstData[i].F07T_LineNo = (i + 1) * 100;
                                    AccOpt8BLL.F07T_BLL.InsertData(tmpLstData[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 7)
                                {
                                    lstData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                                }
                                else
                                {
                                    lstData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                // DataのLineNoを更新したので、再描画を行う
                                DataToView();
                            }
                            else
                            {
                                AccOpt8BLL.F07T_BLL.InsertData(this.objCopyOrMoveData);
                            }
                            RecordSeqUpdate();
                        }
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(this.grdTWND, 2);
                    break;
                default:                    // 移動実行
                    // The move step masks the function bar and stores the source row's list index
                    // and its entry for the later paste.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    this.bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[this.nCopyOrMoveRow];           // 移動行を保存する
                    break;
            }
            grdTWND.Focus();
        }
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nSelRowIdx = nGrdRowIdx / 2;
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg dlgN014 = new N014Dlg();
            dlgN014.ShowDialog();
            // nNewPosIdx keeps the chosen position for later input handling. Before inserts at the
            // current entry. Next inserts after it and moves the cursor two grid rows, one entry,
            // down. Any other result restores the function bar and stops.
            nNewPosIdx = dlgN014.nDialogResult;
            switch (dlgN014.nDialogResult)
            {
                // [貼付位置=前]
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    this.InsertGridNewRow(nSelRowIdx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    this.InsertGridNewRow(nSelRowIdx + 1);
                    nGrdRowIdx += 2;
                    break;
                default:
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(this.grdTWND, 2);
            // After the blank row is inserted, the screen switches to input mode, and the input
            // controls are built and reset for the new entry.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);


            // データグリッドビューで選択されている範囲の選択解除。
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            // 入力フォームの初期化。
            CreateInputControl();
            InitInputData();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            //F2の処理にあるShowFocusedRows
            this.ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// 行追加[F7]Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            strLastFocusButton = btnF7Disp.Name;
        }

        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg dlgN060 = new N060Dlg();
            // The dialog gets the current list. After it closes, the function bar is unmasked,
            // then masked again as NullDataMaskMode for an empty list or SelectMaskMode when the
            // cursor is on the total rows. For example, with 3 entries that is row 6 or later.
            dlgN060.opt8Prt.SetF07TData(lstData);
            dlgN060.ShowDialog();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            // sortかどうかを判別して、直す
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlgN050 = new N050Dlg();
            dlgN050.ShowDialog();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // The same total-row test as F8, written as greater than Count × 2 − 1. No separate
            // case is made for an empty list.
            if (grdTWND.CurrentRow.Index > lstData.Count * 2 - 1)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }
        /// <summary>
        /// 並べ替え処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nUtiwakeIdx = 0;
            int nSTMT_No = 0;
            bool bMoneySort = false;
            // bSorting stays true for the whole sort handling and is reset at the end and before
            // each early return.
            bSorting = true;
            int nRtn = 0;
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            // The button label toggles between 並べ替え, which sorts, and 元に戻す, which offers restore,
            // changed conditions or cancel. nUtiwakeID is 1-based, so one is subtracted to index
            // lstKUIT.
            if (btnF11Disp.Text != "元に戻す")
            {
                nUtiwakeIdx = ADX8Dlg.nUtiwakeID -1;
                N040Dlg dlgN040 = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                dlgN040.ShowDialog();
                if (dlgN040.dlgResult == DialogResult.OK)  // 並べ替えするか しないか判定
                {
                    nSTMT_No = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                    // With no statement number and no money sort there is nothing to sort. The bar
                    // is restored, bSorting is cleared and the handler returns without reloading.
                    if (nSTMT_No == 0 && !bMoneySort)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    // After a reload the cursor and scroll go to the top, and the label switches
                    // to 元に戻す.
                    TWND_ReLoad(); 
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else // 元に戻す
            {
                N041Dlg dlgN041 = new N041Dlg();
                dlgN041.ShowDialog();
                if (dlgN041.dlgResult == DialogResult.Yes)
                {
                    // Yes restores the unsorted view by rerunning the form load and switches the
                    // label back to 並べ替え.
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                // 条件の変更 つまり 並べ替え以外が選択された場合, 
                // 並べ替えを行う
                else if (dlgN041.dlgResult == DialogResult.Retry)
                {                
                    nUtiwakeIdx = ADX8Dlg.nUtiwakeID -1;
                    N040Dlg dlgN040 = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                    dlgN040.ShowDialog();
                    if (dlgN040.dlgResult == DialogResult.OK)  // 並べ替えするか しないか判定
                    {
                        nSTMT_No = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                        if (nSTMT_No == 0 && !bMoneySort)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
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
                else // 画面遷移なし -> 並べ替えをキャンセルする場合
                {
                    // Checks shared file access before sorting is cancelled. A result of -2 (file
                    // in use) or -5 (shared overwrite error) shows the matching message, reloads
                    // the form and closes it.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nRtn = Common.LANCompeteCheck();
                    // ファイルアクセス中
                    if (nRtn == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        this.TWND_FormLoading(null, null);
                        this.Close();
                    }
                    // 共有エラー(上書登録)
                    else if (nRtn == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        this.TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        // Otherwise the sort state is undone in place. If the cursor is on the
                        // total rows it goes back to row 0, and the grid scrolls to nGrdRowIdx.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // Every path that reaches here clears bSorting, unmasks the bar and masks it again if
            // the cursor is on the total rows.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// クリアボタンの時に動く関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // The totals are set to zero before the list is reloaded and DataToView builds the
            // grid. The labels are written afterwards, so they show the totals as DataToView
            // leaves them.
            nTotalMoney = nTotalJikaMoney = nTotalMoveMoney = 0;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != 7)
            {
                lstData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
            }
            else
            {
                lstData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7);
            }
            // Two grid rows for each entry, plus two for the total row. For example, 3 entries
            // give 8 rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2; // 「計」行の分追加
            this.DataToView();                          // 表示データ作成
            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // The grid indexer takes column first, then row, so this selects column 0 of the row
            // at nGrdRowIdx.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            Common.SetGridBackground(this.grdTWND, 2);
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalJikaMoney.Text = string.Format("{0:N0}", nTotalJikaMoney);
            lblTotalMoveMoney.Text = string.Format("{0:N0}", nTotalMoveMoney);
        }
        #endregion
    }
}
