/*
 * Event handlers for the F20TWND form, which pairs a data grid (grdTWND, backed by lstData) with a
 * one-row input panel (pnInputFrame). Menu items forward to function buttons. Focus handlers
 * record the last focused control by name in strLastFocusControl, which the overflow editor and
 * the Deactivate handler look up later. When a MaxByteLengthTextBox holds text wider than itself,
 * a larger overlay editor (paneMaxLengthSubTextBox with txtMaxByteLengthSubTextBox) is shown over
 * it, and its text is copied back on leave. The function-key handlers edit, add, delete, copy and
 * move rows, keeping lstData, the grid, nTotalValue and F20T_BLL storage in step. Copy and move
 * each take two presses: the first marks a row, the second pastes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using System.Data.SqlClient;

namespace AccOpt8Main
{
    public partial class F20TWND : Form
    {
        #region 印刷イベント

        /// <summary>
        /// Clicks the F9 display button, so the menu item and the button run the same logic.
        /// </summary>
        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// Clicks the F8 display button, so printing from the menu and from the button share one
        /// path.
        /// </summary>
        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        #endregion

        /// <summary>
        /// When focus leaves the combo, input mode is re-applied unless focus went to the F8 shift
        /// button. The combo's name is always recorded as the last focused control.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            strLastFocusControl = Combo0.Name;
            // The selection is processed only when focus did not move to the F1, F11, F12 or F2
            // input buttons and no Escape is pending. When an Escape is pending, this leave only
            // clears the flag, so the flag affects a single leave.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the combo's last entry opens the N020 selection dialog instead of
                // keeping that entry. strLastCbxKindData, the text from the previous ordinary
                // selection, is passed to the dialog. The function bar stays masked while the
                // dialog is open, so its buttons cannot be used meanwhile.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other entry is remembered here, so the next dialog call gets this value.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Selects the whole amount only on the first entry after a leave. Leave sets
        /// bFirstClickTextBox back to true, and clearing it here stops later clicks in the same
        /// visit from reselecting.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                // BeginInvoke runs SelectAll after the messages already pending for this focus
                // change. This keeps a mouse click that moved focus here from replacing the
                // selection with a caret.
                BeginInvoke(new MethodInvoker(() =>
                {
                    ((CurrencyTextBox)sender).SelectAll();
                }));
                bFirstClickTextBox = false;
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any text containing a minus sign turns red; all other text, empty text included, is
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
        /// Removes line breaks on every change, including pasted text, so the value stays on one
        /// line. If setting Text raises this event again, the nested call finds no line break and
        /// stops.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// Re-arms first-entry selection, puts the caret at the start with no selection so the box
        /// shows its beginning, and records the box as the last focused control.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// Closes the overlay editor and writes its text back to the box it covered. At this point
        /// strLastFocusControl still names that box, because the box's own Leave ran when focus
        /// moved into the overlay. Moving that name into strFocusBeforeLastFocusControl keeps it as
        /// the target, and the overlay then becomes the last focused control.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // The stored name must resolve to at least one control, because the first match is
            // indexed without a check. The write-back and the change flag happen only when the
            // text actually differs.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // The caret and selection are read now, before the overlay is hidden. The deferred
            // call below then applies them to the original box, so it keeps the same selection.
            int start = txtMaxByteLengthSubTextBox.SelectionStart;
            int length = txtMaxByteLengthSubTextBox.SelectionLength;
            BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(start, length);
            }));
            // Resets first-entry handling and hides both the pane and the editor. The next
            // overflow starts from a hidden state.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        private void cbx_Enter(object sender, EventArgs e)
        {
            // Records the combo that gained focus.
            strLastFocusControl = ((ComboBox)sender).Name;
        }


        /// <summary>
        /// The overlay opens only on a first entry, and not when focus returns from the overlay
        /// itself. That check stops the box from reopening the overlay it just closed.
        /// strFocusBeforeLastFocusControl keeps whichever control had focus before this box.
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // Shows the overlay only when the text is wider than the box.
                CreateMaxByteLengthTextBox(sender);
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // Gives the overlay the box's TabIndex so tab order continues from the box's
                    // position. The layout is then run a second time, so the vertical centring
                    // uses the editor height that the first pass set at its end.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        // Focus and selection are deferred until the current Enter processing
                        // finishes, so the overlay ends up focused with all its text selected.
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // Without an overlay, the box itself is focused and fully selected, also after
                    // the current event.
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
        /// Sizes and places the overlay from the box's text width. Example: text 200 px wide in a
        /// 120 px box gives an overflow of 80. The pane Left is box.Left − 80 − 50 + 2, that is
        /// box.Left − 128. The pane is 250 px wide and twice the box's height.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float nTextWidth = 0;
            float nTextBoxWidth = 0;
            int nPaneWidthDefault = 0;

            nTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            nTextBoxWidth = ((MaxByteLengthTextBox)sender).Width;

            // Math.Abs makes this non-negative, but it is only used in the branch where the text
            // is wider, so there it equals the overflow width.
            nPaneWidthDefault = (int)Math.Abs(nTextWidth - nTextBoxWidth);

            if (nTextWidth > nTextBoxWidth)
            {
                // Masks the function bar while the overlay is open; the overlay's Leave handler
                // unmasks it.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nPaneWidthDefault - (int)(nTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(nTextWidth * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;

                // If a pane placed 4 px below the box would pass the bottom of the primary
                // screen's working area, the pane moves up to the box's top minus the font size
                // and 4 px. Otherwise it sits 4 px below the box. Adding Parent.Top expresses the
                // position one container level above the box.
                if (((MaxByteLengthTextBox)sender).PointToScreen(System.Drawing.Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps the pane so it cannot start left of its container's edge, even with a
                // long overflow.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The editor is inset 4 px, centred vertically in the pane and 7 px narrower. It
                // copies the box's byte limit, font and text, so edits keep the same limit. Its
                // height is 1.25 times the box's height.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Cleared on every open, so the flag reports only edits made in this session of
                // the overlay.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Text that fits needs no overlay. Any leftover overlay text is cleared and both
                // controls are hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// If the form is deactivated while the overlay has focus, focus goes back to the box it
        /// covers, named by strLastFocusControl, and all its text is selected. That control must be
        /// a MaxByteLengthTextBox or the cast fails.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {

            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // The F2 input button is disabled while this combo has focus. The right-click menu's
            // first item copies this enabled state.
            btnF2Input.Enabled = false;
        }

        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // The other combos enable the F2 input button again.
            btnF2Input.Enabled = true;
        }

        private void PtbxHoka_Change()
        {
            // Flips the other-row mark and redraws the image. Both branches redraw, so the picture
            // always matches bHokaCheck.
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

        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click does not toggle directly; it runs the F3 input button's action.
            // Focusing the button first lets the Leave handlers of the current input control run
            // before that action.
            if (e.Button == MouseButtons.Left)
            {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        private void DrawLastIndexImage()
        {
            // A set mark shows the check resource and an unset mark shows no image. Invalidate
            // makes the control repaint.
            if (bHokaCheck)
            {
                ptbxHoka.Image = global::AccOpt8Main.Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // Formats the total with group separators. If the result is longer than 15 characters,
            // the label shows 15 asterisks. For example, 999,999,999,999 (15 characters) is shown,
            // but 1,000,000,000,000 (17) is masked. A negative total's minus sign counts toward
            // the 15. The check reads nTotalValue, not the label, so setting the label here cannot
            // loop.
            string str_Temp = string.Format("{0:N0}", nTotalValue);
            if (str_Temp.Length > 15)
            {
                lblTotal.Text = "***************";
            }
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Draws the tooltip with the default background, border and text.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set again only when both X and Y differ from the last stored
            // position. Movement along one axis alone is ignored. nLast_X and nLast_Y are shared
            // with the input panel's handler.
            if (!e.X.Equals(nLast_X) && !e.Y.Equals(nLast_Y))
            {
                // The text says that a row marked as other is placed last among the sort items
                // when the grid is sorted.
                toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            PtbxHoka_Change();
        }

        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // The panel shows the same tooltip only inside a rectangle from its origin, as tall as
            // ptbxHoka and one pixel wider than it. Anywhere else the tooltip is cleared.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                if (!e.X.Equals(nLast_X) && !e.Y.Equals(nLast_Y))
                {
                    toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks inside the area as tall as grdInputControls and one pixel wider than
            // its first column are ignored. Elsewhere the menu opens at the click point, measured
            // against grdInputControls.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width + 1)
                {
                    return;
                }
                // The menu's first item follows btnF2Input, so it is disabled exactly when the F2
                // input button is.
                if (!btnF2Input.Enabled)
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

        /// <summary>
        /// Sizes the input row to match the grid's columns, and the last input column takes
        /// whatever width remains. Example: an 800 px input grid with columns 30, 150, 200, 100,
        /// 100 and 120 gives a last column of 100. If the others are wider than the grid, the
        /// result is negative.
        /// </summary>
        private void InputControls_SizeChange()
        {
            // With bR60301Format there are seven columns (0 to 6), with InputColumn6 as the
            // remainder. Otherwise there are six, InputColumn5 takes the remainder and
            // InputColumn6 is hidden.
            if (bR60301Format)
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                InputColumn6.Width = grdInputControls.Width
                                            - InputColumn0.Width
                                            - InputColumn1.Width
                                            - InputColumn3.Width
                                            - InputColumn4.Width
                                            - InputColumn2.Width
                                            - InputColumn5.Width;
            }
            else
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = grdInputControls.Width
                                            - InputColumn0.Width
                                            - InputColumn1.Width
                                            - InputColumn3.Width
                                            - InputColumn4.Width
                                            - InputColumn2.Width;
                InputColumn6.Visible = false;
            }

            // The panel is tall enough for the header grid plus the combo row, with 1 px for the
            // border.
            pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;
            pnInputFrame.BackColor = Color.DimGray;
            grdInputControls.BringToFront();
            grdInputControls.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // The panel sits just above the total group box and the total label, with a 2 px gap,
            // measured up from the main frame's bottom.
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
            pnInputFrame.Left = grdTWND.Left;

            pnInputFrame.BorderStyle = BorderStyle.FixedSingle;

            if (pnInputFrame.Visible)
            {
                // Only in input mode does the data grid shrink by the panel's height, the function
                // bar, the F1 label, the totals box and a fixed 30 px margin.
                grdTWND.Height = pnMainFrame.Height
                                    - pnFunctionBarDisp.Height
                                    - lblF1.Height
                                    - pnInputFrame.Height
                                    - grbxTotalFrame.Height
                                    - 30;
            }

            // Each editor sits in a framing label. A label starts 1 px left of the previous
            // label's right edge so borders overlap, and is one pixel wider than its column. The
            // editor is inset 2 px, is 5 px narrower and is centred vertically. This layout
            // inserts imText3 after imText0. Pairings are labelimText2 with imText1 and
            // labelimText1 with imText2.
            if (bR60301Format)
            {
                ptbxHoka.Width = InputColumn0.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = System.Drawing.SystemColors.Window;

                Combo0.Font = ADX8Dlg.objSysFont;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = InputColumn1.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                // The height is set after the combo's font, because the font can change the
                // combo's height.
                ptbxHoka.Height = Combo0.Height + 2;

                labelimText0.Top = grdInputControls.Bottom - 1;
                labelimText0.Left = Combo0.Right;
                labelimText0.Height = Combo0.Height + 1;
                labelimText0.Width = InputColumn2.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelimText0.Width - 5;
                imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
                imText0.Left = labelimText0.Left + 2;

                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = labelimText0.Right - 1;
                labelImText3.Height = labelimText0.Height + 1;
                labelImText3.Width = InputColumn3.Width + 1;
                imText3.Font = ADX8Dlg.objSysFont;
                imText3.Width = labelImText3.Width - 5;
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;

                labelimText2.Top = grdInputControls.Bottom - 1;
                labelimText2.Left = labelImText3.Right - 1;
                labelimText2.Height = labelImText3.Height + 1;
                labelimText2.Width = InputColumn4.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelimText2.Width - 5;
                imText1.Top = labelimText2.Top + (labelimText2.Height - imText1.Height) / 2;
                imText1.Left = labelimText2.Left + 2;

                labelimText1.Top = grdInputControls.Bottom - 1;
                labelimText1.Left = labelimText2.Right - 1;
                labelimText1.Height = labelimText2.Height + 1;
                labelimText1.Width = InputColumn5.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelimText1.Width - 5;
                imText2.Top = labelimText1.Top + (labelimText1.Height - imText2.Height) / 2;
                imText2.Left = labelimText1.Left + 2;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelimText1.Right - 1;
                labelcTxtMoney.Height = labelimText1.Height + 1;
                labelcTxtMoney.Width = InputColumn6.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
            }
            else
            {
                ptbxHoka.Width = InputColumn0.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = System.Drawing.SystemColors.Window;

                Combo0.Font = ADX8Dlg.objSysFont;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = InputColumn1.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                ptbxHoka.Height = Combo0.Height + 2;

                labelimText0.Top = grdInputControls.Bottom - 1;
                labelimText0.Left = Combo0.Right;
                labelimText0.Height = Combo0.Height + 1;
                labelimText0.Width = InputColumn2.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelimText0.Width - 5;
                imText0.Top = labelimText0.Top + (labelimText0.Height - imText0.Height) / 2;
                imText0.Left = labelimText0.Left + 2;

                labelimText2.Top = grdInputControls.Bottom - 1;
                labelimText2.Left = labelimText0.Right - 1;
                labelimText2.Height = labelimText0.Height + 1;
                labelimText2.Width = InputColumn3.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelimText2.Width - 5;
                imText1.Top = labelimText2.Top + (labelimText2.Height - imText1.Height) / 2;
                imText1.Left = labelimText2.Left + 2;

                labelimText1.Top = grdInputControls.Bottom - 1;
                labelimText1.Left = labelimText2.Right - 1;
                labelimText1.Height = labelimText2.Height + 1;
                labelimText1.Width = InputColumn4.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelimText1.Width - 5;
                imText2.Top = labelimText1.Top + (labelimText1.Height - imText2.Height) / 2;
                imText2.Left = labelimText1.Left + 2;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelimText1.Right - 1;
                labelcTxtMoney.Height = labelimText1.Height + 1;
                labelcTxtMoney.Width = InputColumn5.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 5;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;
            }
        }

        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // Outside input mode, focus goes to the grid first, then the help page opens.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-20Dlg.htm");
        }

        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Enters input mode on the current grid row. The row index is saved before
            // SortResetCheck and used afterward to re-show that row. A current row must exist.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls();
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            // Disabling the grid leaves the input panel as the only place to edit until input mode
            // ends.
            grdTWND.Enabled = false;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Enters input mode on the last grid row. That row lies past the end of lstData (see the
        /// F4 check), so input here starts a new entry.
        /// </summary>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;

            grdTWND.Enabled = false;
            int i = grdTWND.RowCount - 1;
            grdTWND.CurrentCell = grdTWND.Rows[i].Cells[0];
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls();
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Runs the selection-change handler by hand after moving the current cell. Then the
            // index is read again and the row data reloaded, because that handler and the refresh
            // run in between.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Update();
            grdTWND.Refresh();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.Enabled = false;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // Deletes the current row. A row index equal to lstData.Count is the trailing row with
            // no data behind it, so nothing happens there.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int i = nGrdRowIdx;
            if (i == lstData.Count)
            {
                return;
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            DialogResult result;
            
            // The question asks whether to delete the selected row; No is the default button.
            result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                // The money is subtracted before the record is removed, because lstData[i] is
                // still needed to read it. Setting the label text also runs the 15-character
                // overflow check.
                nTotalValue -= lstData[i].F20T_Money;
                lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                DeleteGridData(i);
                lstData.RemoveAt(i);
                Common.SetGridBackground(grdTWND, 1);
                // If the current row now sits on the trailing row, and is not row 0, selection
                // steps back one row. Example: deleting index 2 of 3 rows leaves a count of 2, so
                // the selection moves to index 1.
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
            }
            // An emptied list always selects row 0, the trailing row.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
        }

        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // Two-press copy, chosen by the button caption. Any caption other than the paste text
            // marks the current row as the source. The paste caption asks where to insert and
            // pastes there.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg N014 = new N014Dlg();
                    N014.ShowDialog();
                    // Copy mode ends and Dotimer stops once the dialog closes, whatever was
                    // chosen. Only the before and next results paste anything.
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if ((N014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE) || (N014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT))
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int num = nGrdRowIdx;
                        GridPasteDataOfCopyRow(objCopyOrMoveData, num, N014.nDialogResult);
                        // When the pasted record's line number is 0, every F20T row for this
                        // KDATNo and UtiwakeID is deleted. All rows are then reinserted with line
                        // numbers 100, 200, 300 and so on, in list order.
                        if (objCopyOrMoveData.F20T_LineNo.Equals(0))
                        {
                            List<F20T> list = lstData;
                            F20T_BLL.DeleteData("F20T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < list.Count; i++)
                            {
                                list[i].F20T_LineNo = (i + 1) * 100;
                                F20T_BLL.InsertData(list[i]);
                            }
                            // UtiwakeID 20 reloads through GetData; every other ID reads the F20T
                            // table by name.
                            if (ADX8Dlg.nUtiwakeID == 20)
                            {
                                lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            else
                            {
                                lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
                            }
                        }
                        else
                        {
                            // In every other case, only the pasted record is inserted before the
                            // list reloads.
                            F20T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID == 20)
                            {
                                lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            else
                            {
                                lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
                            }
                        }
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;
                default:
                    // First press: stores the current row's index and its lstData entry as the
                    // copy source and masks the bar in copy mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            // Two-press move, chosen by caption the same way as copy. Pasting onto the source row
            // itself changes nothing. It still ends move mode and stops the timer.
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg N014 = new N014Dlg();
                    N014.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    if ((N014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE) || (N014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT))
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int num = nGrdRowIdx;
                        if (num != nCopyOrMoveRow)
                        {
                            // The source's money comes off the total. Its record is deleted from
                            // storage by line number, then from the grid and the list, before
                            // GridPasteDataOfMoveRow inserts it at the target.
                            nTotalValue -= objCopyOrMoveData.F20T_Money;
                            F20T_BLL.DeleteByLineNo(objCopyOrMoveData.F20T_KDAT_No, objCopyOrMoveData.F20T_KUIT_UtiwakeID, objCopyOrMoveData.F20T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            GridPasteDataOfMoveRow(objCopyOrMoveData, num, N014.nDialogResult);
                            // A line number of 0 triggers the same renumber-and-reload as copy,
                            // numbering rows 100, 200 and so on. Here DataToView also redraws the
                            // grid from the reloaded list. Any other line number inserts just the
                            // moved record.
                            if (objCopyOrMoveData.F20T_LineNo.Equals(0))
                            {
                                List<F20T> list = lstData;
                                F20T_BLL.DeleteData("F20T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < list.Count; i++)
                                {
                                    list[i].F20T_LineNo = (i + 1) * 100;
                                    F20T_BLL.InsertData(list[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID == 20)
                                {
                                    lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                else
                                {
                                    lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
                                }
                                DataToView();
                            }
                            else
                            {
                                F20T_BLL.InsertData(objCopyOrMoveData);
                            }
                            RecordSeqUpdate();
                        }
                    }
                    // The total label is refreshed from nTotalValue on every paste press,
                    // including one that moved nothing.
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);

                    break;
                default:
                    // First press: stores the current row and its lstData entry as the move source
                    // and masks the bar in move mode.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }
    }
}
