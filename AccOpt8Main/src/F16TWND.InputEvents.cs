/*
 * Implements the event handlers for the F16TWND form's display mode and input mode: function-key
 * buttons, the right-click menu, key filtering and total formatting. Each list item occupies two
 * grid rows, so item index = grid row / 2, and the two rows after the data form a footer. The
 * handlers keep several things in step: the in-memory list lstData, the grid, the database through
 * F16T_BLL, and the running totals shown in the labels. Copy (F5) and move (F6) take two presses.
 * The first press stores the source item in objCopyOrMoveData. The second press, when the button
 * shows the paste caption, asks for a position and writes the change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using AccOpt8DAL;
using AccOpt8Main.Define;
using AccOpt8BLL;
using System.Data;
using System.Linq;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F16TWND : Form
    {
        #region Methods
        #region Event Method
        /// <summary>
        /// When a MaxByteLengthTextBox gains focus, shows the overlay editor if the text is wider
        /// than the box, or focuses the box itself if it is not. It runs only while
        /// bFirstClickTextBox is set and focus did not come from the overlay, and it clears that
        /// flag at the end, so it acts once until other code sets the flag again.
        /// </summary>
        void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Entering from the overlay box is excluded, so returning focus from the overlay does
            // not reopen it.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                // Keeps the control that had focus before this one.
                strFocusBeforeLastFocusControl = strLastFocusControl;
                CreateMaxByteLengthTextBox(sender);
                // CreateMaxByteLengthTextBox makes the overlay visible only when the text
                // overflows, so this visibility decides which control gets focus.
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay takes the source box's tab index, so tabbing onward continues
                    // from where the source box sits in the order.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    // BeginInvoke defers the focus change until the current Enter handling has
                    // finished.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // The text fits in the box, so the box itself gets focus and has its text
                    // selected, also deferred through BeginInvoke.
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
        /// Counts clicks to detect a triple click, which selects all the text. A click within 500
        /// ms of the previous one keeps the count; a longer gap lets the timer reset the count to
        /// zero.
        /// </summary>
        void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Stopping the timer before counting keeps it from firing between two quick clicks.
            _timer.Stop();
            _clicks++;
            // On the third click the text is selected and the count starts again.
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                // Restarts the 500 ms window after each first or second click.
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
        /// Create MaxByteLengthTextBox.
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            // Sizes and places the overlay panel and its text box over a MaxByteLengthTextBox
            // whose text is wider than the box, or hides them when the text fits. The overlay
            // takes the sender's text, font and MaxByteLength.
            float fltTextWidth = 0;
            float fltControlWidth = 0;
            int nDiffWidth = 0;
            fltTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            fltControlWidth = ((MaxByteLengthTextBox)sender).Width;
            // Absolute gap between the measured text width and the box width; it is used only in
            // the overflow branch, where the text is wider.
            nDiffWidth = (int)Math.Abs(fltTextWidth - fltControlWidth);
            if (fltTextWidth > fltControlWidth)
            {
                // Masks the function bar for input while the overlay is open.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                // Shifts the panel left by the overflow plus a quarter of the text width. For
                // example, with text width 200 and box width 120: diff = 80, the panel is 250
                // wide, and its left edge = box left − 80 − 50 + 2 = box left − 128.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nDiffWidth - (int)(fltTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fltTextWidth * 1.25);
                // The panel is twice the height of the source box.
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // Compares screen coordinates. If the panel would reach past the bottom of the
                // primary screen's working area, it goes above the box; otherwise it goes 4 px
                // below.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // Places the panel above: the parent's top plus the box's top, minus the font
                    // size and 4 px.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    // Places the panel 4 px below the box, in the parent's coordinate frame.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps the panel to the left edge when the leftward shift would push it past 0.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The inner text box is inset 4 px from the panel's left, centred vertically, and
                // 7 px narrower than the panel.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Copies MaxByteLength, font and text so the overlay edits the same value under
                // the same byte limit.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Clears the change flag, since the overlay now holds the unedited source text.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                // Brings the overlay in front of the grid's input controls.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text fits: clears the overlay's text and hides both the panel and its text box.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }
        /// <summary>
        /// When the form loses activation while the overlay has focus, moves focus back to the
        /// control named by strLastFocusControl and selects its text. Controls.Find searches child
        /// controls, and the code indexes [0], so a control with that name must exist and must be a
        /// MaxByteLengthTextBox.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
            }
        }
        /// <summary>
        /// F2 is disabled while a control wired to Combo_GotFocus has focus. The right-click menu
        /// reads btnF2Input.Enabled to set its first item.
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = false;
        }
        /// <summary>
        /// F2 is enabled again while a control wired to Cbx_GotFocus has focus.
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }
        /// <summary>
        /// TextBox Enter key down event, cancel key down event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting SuppressKeyPress stops the Return key from reaching the control, which also
            // prevents the beep on a single-line box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Format TotalMoney Label Text.
        /// Left star if total string length is greater than 15.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TotalMoney_TextChanged(object sender, EventArgs e)
        {
            // The asterisk check stops re-entry: setting Text inside this handler raises
            // TextChanged again, and the second pass skips the parse.
            if (!((Label)sender).Text.Equals("***************"))
            {
                // Formats with group separators before measuring. With commas as separators,
                // 999,999,999,999 is 15 characters and stays; 1,000,000,000,000 is 17 characters
                // and is replaced.
                string strTotalMoney = string.Format("{0:N0}", Convert.ToDecimal(((Label)sender).Text));
                if (strTotalMoney.Length > 15)
                {
                    ((Label)sender).Text = "***************";
                }
            }
        }
        private void pnInputFrame_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the menu. Its first item mirrors the F2 button's enabled
            // state, so the menu cannot reach an action the F2 button currently blocks.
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
                // The menu is placed at the click's X and Y coordinates, relative to
                // grdInputControls.
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }
        /// <summary>
        /// The menu's edit item runs the same handler as F2 in input mode.
        /// </summary>
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // Sets the flag before the click so the F11 input handler can see that the cancel came
            // from this menu.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }

        /// <summary>
        /// Display Disp Mode Help File.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // In display mode the input frame is hidden, so focus goes back to the grid before the
            // help window opens.
            if(pnInputFrame.Visible == false)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-16Dlg.htm");
        }
        /// <summary>
        /// Change Disp Mode to Input Mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Saves the grid row before switching modes; ShowFocusedRows later uses it to
            // highlight the edited item's rows.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            grdTWND.Enabled = false;
            // Converts the grid row to the item index, since each item spans two rows.
            int idx = grdTWND.CurrentRow.Index / 2;
            // Switches the panels to input mode, builds the input controls, and only then fills
            // them from the selected item, because the controls must exist before they are filled.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            SetCurRowInputData(idx);
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// Insert Data at End.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            // Rows.Count − 2 is the first of the two footer rows, so the new entry is set up on
            // the footer, just after the last item.
            nGrdRowIdx = grdTWND.Rows.Count - 2; // last footer grid row index.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            // Calls the selection handler directly so that its state follows the footer row that
            // was set above.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Enabled = false;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Clears the input data so the new entry starts empty. Then nBeforeCurrentRowIndex is
            // taken from the footer row for highlighting.
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Delete Data From Grid and List.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int idx = nGrdRowIdx / 2;

            // An item index equal to lstData.Count means a footer row is selected, and there is
            // nothing to delete.
            if (idx == lstData.Count)
                return;

            grdTWND.Focus();
            // Masks every function key while the confirmation is open. The default button is No.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // Removes the grid rows first. The totals then read the item still held at
                // lstData[idx], and only after that is the item removed from the list.
                DeleteGridData(idx);

                nTotalSyoyoCin -= lstData[idx].F16T_SyoyoCin;
                lblTotalSyoyoCin.Text = string.Format("{0:N0}", nTotalSyoyoCin);
                nTotalSyoyoC -= lstData[idx].F16T_SyoyoC;
                lblTotalSyoyoC.Text = string.Format("{0:N0}", nTotalSyoyoC);
                nTotalSyoyoR -= lstData[idx].F16T_SyoyoR;
                lblTotalSyoyoR.Text = string.Format("{0:N0}", nTotalSyoyoR);
                nTotalReturn -= lstData[idx].F16T_Return;
                lblTotalReturn.Text = string.Format("{0:N0}", nTotalReturn);
                nTotalOut -= lstData[idx].F16T_TotalOut;
                lblTotalOut.Text = string.Format("{0:N0}", nTotalOut);
                nTotalTaisoyku -= lstData[idx].F16T_Taisyoku;
                lblTotalTaisyoku.Text = string.Format("{0:N0}", nTotalTaisoyku);
                // The grand total is the sum of five of the category totals; nTotalTaisoyku is
                // kept and shown separately but is not part of it.
                nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;
                lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

                lstData.RemoveAt(idx);
                Common.SetGridBackground(grdTWND, ROWLINENO);

                // If the current row now falls past the data and is not the first item, it moves
                // back into the last item. For example, with two items left and current row 4: 4/2
                // = 2 ≥ 2 and 4 is even, so focus goes to row 3.
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index -1;
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                    }
                }
            }

            // With no items left, focus goes to row 0, which is then a footer row.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }

            //Focus First Row Cell
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            // Passes null as the event argument, so the selection handler must not depend on its
            // EventArgs.
            grdTWND_SelectionChanged(grdTWND, null);
        }

        /// <summary>
        /// Dialog that set Copy or Move Line.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            // Copy runs in two presses. Any caption other than the paste caption captures the
            // current item. With the paste caption, the button asks where to insert, writes the
            // copy, and reloads lstData from the database.
            SortResetCheck();
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg N014Dlg = new N014Dlg();
                    N014Dlg.ShowDialog();
                    // Copy mode ends whether the user confirms or cancels the position dialog.
                    // Dotimer is stopped and disabled in both cases too.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (N014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || N014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        // The paste goes relative to the item under the current grid row, either
                        // before it or after it, as the dialog result says.
                        int idx = nGrdRowIdx / 2;
                        GridPasteDataOfCopyRow(objCopyOrMoveData, idx, N014Dlg.nDialogResult);
                        // A line number of 0 leaves the rows without a usable order. In that case
                        // the code deletes every F16T row for this KDATNo and UtiwakeID and
                        // inserts them all again with line numbers 100, 200, 300 and so on.
                        if (objCopyOrMoveData.F16T_LineNo == 0)
                        {
                            // lstF16T refers to the same list as lstData, so the renumbering
                            // changes lstData's items as well.
                            List<F16T> lstF16T = lstData;
                            F16T_BLL.DeleteData(String.Format("{0}", "F16T"), ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstF16T.Count; i++)
                            {
                                lstF16T[i].F16T_LineNo = (i + 1) * 100;
                                F16T_BLL.InsertData(lstF16T[i]);
                            }
                            // UtiwakeID 16 reads through GetData; every other ID reads the F16T
                            // table through GetDataByTableName. The same split recurs throughout
                            // this file.
                            if (ADX8Dlg.nUtiwakeID != 16)
                            {
                                lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                            }
                            else
                            {
                                lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // With a usable line number, only the pasted item is inserted.
                            F16T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 16)
                            {
                                lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                            }
                            else
                            {
                                lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);

                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    // Reloads lstData from the database after the paste, whether or not a paste
                    // position was chosen.
                    if (ADX8Dlg.nUtiwakeID != 16)
                    {
                        lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                    }
                    else
                    {
                        lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, 16);
                    }
                    break;
                default:
                {
                    // First press: masks the keys for copy mode and remembers both the source item
                    // index and the item object.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;

                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                }
                break;
            }

            grdTWND.Focus();
        }

        /// <summary>
        /// Dialog that set Copy or Move Line.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // Clears ActiveControl when the F6 button itself has focus, before the paste handling
            // starts.
            if (btnF6Disp.Focused)
            {
                this.ActiveControl = null;
            }
            // Move follows the same two-press pattern as F5. Pasting onto the source item itself,
            // or cancelling the position dialog, leaves the data unchanged.
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg N014Dlg = new N014Dlg();
                    N014Dlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if (N014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || N014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int idx = nGrdRowIdx / 2;
                        if (idx != nCopyOrMoveRow)
                        {
                            // Removes the moved item's amounts from every total, and recomputes
                            // the grand total from the same five categories as a delete.
                            nTotalSyoyoCin -= objCopyOrMoveData.F16T_SyoyoCin;
                            nTotalSyoyoC -= objCopyOrMoveData.F16T_SyoyoC;
                            nTotalSyoyoR -= objCopyOrMoveData.F16T_SyoyoR;
                            nTotalReturn -= objCopyOrMoveData.F16T_Return;
                            nTotalOut -= objCopyOrMoveData.F16T_TotalOut;
                            nTotalTaisoyku -= objCopyOrMoveData.F16T_Taisyoku;
                            nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;

                            // Deletes the source row from the database by its line number, then
                            // from the grid and from the list, before pasting it at the target
                            // position.
                            F16T_BLL.DeleteByLineNo(objCopyOrMoveData.F16T_KDAT_No, objCopyOrMoveData.F16T_KUIT_UtiwakeID, objCopyOrMoveData.F16T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            GridPasteDataOfMoveRow(objCopyOrMoveData, idx, N014Dlg.nDialogResult);
                            // As in copy, a line number of 0 causes the whole table to be
                            // renumbered and reloaded. After that, DataToView redraws the grid
                            // from the reloaded list.
                            if (objCopyOrMoveData.F16T_LineNo == 0)
                            {
                                List<F16T> lstF16T = lstData;
                                F16T_BLL.DeleteData(String.Format("{0}", "F16T"), ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < lstF16T.Count; i++)
                                {
                                    lstF16T[i].F16T_LineNo = (i + 1) * 100;
                                    F16T_BLL.InsertData(lstF16T[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 16)
                                {
                                    lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                                }
                                else
                                {
                                    lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }

                                DataToView();
                            }
                            else
                            {
                                F16T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs after either insert path, but only when the
                            // item actually moved.
                            RecordSeqUpdate();
                        }
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);

                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    break;
                default:

                    // First press: masks the keys for move mode and records the source item, as
                    // copy does.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;

                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }

            grdTWND.Focus();
        }
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // Item index of the row the new entry is placed against.
            int idx = nGrdRowIdx / 2;

            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg N014Dlg = new N014Dlg(); //New Data Position
            N014Dlg.ShowDialog();
            // Keeps the chosen position for later use by the input handling.
            nNewPosIdx = N014Dlg.nDialogResult;
            switch (N014Dlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE: //Before
                    InsertGridNewRow(idx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT: //After
                    InsertGridNewRow(idx + 1);
                    // Inserting after the current item moves focus down two grid rows, to the
                    // first row of the new item.
                    nGrdRowIdx += 2;
                    break;
                default: //Cancel
                    // Cancel restores the function keys and leaves the grid and the mode
                    // unchanged.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }

            //Focus First Row Cell.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            Common.SetGridBackground(grdTWND, ROWLINENO);
            // Switches to input mode and builds the controls before clearing them with
            // InitInputData.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            CreateInputControl();
            InitInputData();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// Display Report Print.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg N060Dlg = new N060Dlg();
            // Passes the current list to the print dialog.
            N060Dlg.opt8Prt.SetF16TData(lstData);
            N060Dlg.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // After the dialog closes, the keys are unmasked and then masked again to match the
            // data. An empty list uses NullDataMaskMode. A footer row selection (row ≥ Count × 2)
            // uses SelectMaskMode.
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
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // Shows N050Dlg modally. The mask is then restored the same way as after printing,
            // except that the empty-list case is not checked here.
            N050Dlg N050Dlg = new N050Dlg();
            N050Dlg.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                 SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }
        /// <summary>
        /// Toggles between sorting and restoring, based on the button's caption. The sort settings
        /// come from lstKUIT at index UtiwakeID − 1; for example, UtiwakeID 16 reads lstKUIT[15].
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nEditNo = 0;
            int nNewNo = 0;
            bool bSort = false;
            // bSorting stays true for the whole sort operation and is cleared at its end and before
            // each early return.
            bSorting = true;
            // Holds the code returned by LANCompeteCheck when the user keeps the sorted order.
            int nRet = 0;
            grdTWND.Focus();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            if (btnF11Disp.Text != "元に戻す")
            {
                // Converts the one-based UtiwakeID into a zero-based index into lstKUIT.
                nEditNo = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg N040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nEditNo].KUIT_EditID);
                N040Dlg.ShowDialog();
                if (N040Dlg.dlgResult == DialogResult.OK)
                {
                    nNewNo = ADX8Dlg.lstKUIT[nEditNo].KUIT_STMT_No;
                    bSort = ADX8Dlg.lstKUIT[nEditNo].KUIT_MoneySort;
                    // A statement number of 0 together with no money sort means nothing to sort
                    // by. The keys are unmasked and the method returns early without reloading.
                    if (nNewNo == 0 && !bSort)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }

                    // Reloads with the new sort settings, scrolls to the first cell, and switches
                    // the caption so the next press offers to restore.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0]; // First Cell Focus
                    grdTWND.FirstDisplayedScrollingRowIndex = 0; // Scrool to First Row
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else // "元に戻す"
            {
                N041Dlg N041Dlg = new N041Dlg();
                N041Dlg.ShowDialog();

                // Yes restores the loaded order by rerunning the form load, and sets the caption
                // back to sort.
                if (N041Dlg.dlgResult == DialogResult.Yes)
                {
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0]; // First Cell Focus
                    grdTWND.FirstDisplayedScrollingRowIndex = 0; // Scrool to First Row
                    btnF11Disp.Text = "並べ替え";
                }
                else if (N041Dlg.dlgResult == DialogResult.Retry)
                {
                    // Retry opens the sort settings again and re-sorts, using the same rules as
                    // the first branch.
                    nEditNo = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg N040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nEditNo].KUIT_EditID);
                    N040Dlg.ShowDialog();

                    if (N040Dlg.dlgResult == DialogResult.OK)
                    {
                        nNewNo = ADX8Dlg.lstKUIT[nEditNo].KUIT_STMT_No;
                        bSort = ADX8Dlg.lstKUIT[nEditNo].KUIT_MoneySort;
                        if (nNewNo == 0 && !bSort)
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

                        grdTWND.CurrentCell = grdTWND[0, 0]; // First Cell Focus
                        grdTWND.FirstDisplayedScrollingRowIndex = 0; // Scrool to First Row
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    // Any other result keeps the sorted order, after the package type is updated
                    // and LANCompeteCheck has run.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nRet = Common.LANCompeteCheck();
                    // Return codes −2 and −5 each show their own error, reload the form data, and
                    // close the form.
                    if (nRet == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (nRet == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        // Otherwise the order stays, and the caption goes back to sort. If the
                        // selection is on the footer, focus moves to the first cell.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx; // Scrool to First Row
                    }
                }
            }
            // Every path that reaches the end clears bSorting, then restores the function-key
            // mask, with the same footer check as the other handlers.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }
        /// <summary>
        /// Close Window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Sort Reset.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Zeroes all seven totals in one chained assignment before the data is reloaded.
            nTotalMoney = (nTotalSyoyoCin = (nTotalSyoyoC = (nTotalSyoyoR = (nTotalReturn = (nTotalOut = (nTotalTaisoyku = 0))))));
            // Empties the current list, then replaces it with a fresh read from the database, in
            // the original unsorted order.
            lstData.Clear();
            if(ADX8Dlg.nUtiwakeID != 16)
            {
                lstData = F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
            }
            else
            {
                lstData = F16T_BLL.GetData(ADX8Dlg.nKDATNo, 16);
            }

            // Two grid rows per item plus two footer rows. For example, 4 items give (4 + 1) × 2 =
            // 10 rows, and rows 8 and 9 form the footer.
            grdTWND.RowCount = (lstData.Count + 1) * 2; // Add Summary Line

            DataToView();

            // The grid indexer takes column first, then row, so focus lands on the first cell of
            // row 0.
            nGrdRowIdx = 0;
            grdTWND.ClearSelection();

            //Focus First Row Cell
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);

            // Colours the grid rows through Common.SetGridBackground, using ROWLINENO.
            Common.SetGridBackground(grdTWND, ROWLINENO);

            //Formatted Total Money For Each Total Label
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            // Writes every total into its label with group separators, the same format the delete
            // handler uses.
            lblTotalSyoyoCin.Text = string.Format("{0:N0}", nTotalSyoyoCin);
            lblTotalSyoyoC.Text = string.Format("{0:N0}", nTotalSyoyoC);
            lblTotalSyoyoR.Text = string.Format("{0:N0}", nTotalSyoyoR);
            lblTotalReturn.Text = string.Format("{0:N0}", nTotalReturn);
            lblTotalOut.Text = string.Format("{0:N0}", nTotalOut);
            lblTotalTaisyoku.Text = string.Format("{0:N0}", nTotalTaisoyku);
        }
        #endregion Event Method
        #endregion Methods
    }
}
