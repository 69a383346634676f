/*
 * Handles the events of the F10TWND form. The form has a record grid (grdTWND, backed by lstData)
 * and an input frame below it, and each function-key button works on the current grid row: edit,
 * append, delete, copy, move, insert, and two dialogs. A pop-up text box
 * (txtMaxByteLengthSubTextBox inside paneMaxLengthSubTextBox) opens over a MaxByteLengthTextBox
 * whose text is wider than the box. The pop-up's text is written back when it loses focus, and the
 * strings strLastFocusControl and strFocusBeforeLastFocusControl link the Enter and Leave
 * handlers. Copy and move take two clicks: the first click stores the row in nCopyOrMoveRow and
 * objCopyOrMoveData, and a click while the button text reads 貼り付け pastes it.
 */
using System;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using System.Data;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using static AccOpt8Main.Define.UtiwakeSho_Define;

namespace AccOpt8Main
{
    public partial class F10TWND : Form
    {
        #region "Methods"
        #region "イベント"
        /// <summary>
        /// Checks for a minus sign anywhere in the text, not only at the start. Because this runs
        /// on every text change, a value that is typed, pasted or set from code is recoloured at
        /// once.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Only the Environment.NewLine sequence is removed, so a lone line-feed stays. Assigning
        /// Text raises TextChanged again, but that second pass finds nothing to replace, so the
        /// text settles.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            String strContent = ((MaxByteLengthTextBox)sender).Text;
            ((MaxByteLengthTextBox)sender).Text = strContent.Replace(Environment.NewLine, String.Empty);
        }

        /// <summary>
        /// Sets bFirstClickTextBox again so the next Enter on a text box can open the pop-up.
        /// Records this box's name as the last focused control, which the pop-up's Leave handler
        /// and TWND_Deactivate later look up with Controls.Find.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// The order here matters. When focus moved from the original box into the pop-up, the
        /// original box's Leave stored its name in strLastFocusControl. That name is saved here
        /// before strLastFocusControl is overwritten with the pop-up's own name, which makes
        /// txtMaxByteLengthTextBox_Enter skip reopening the pop-up when focus returns.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // Unmasks the function bar that CreateMaxByteLengthTextBox masked when the pop-up
            // opened.
            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // Controls.Find searches all child controls, and indexing [0] throws if no control has
            // the saved name. The text is copied back, and bMaxByteLengthTextBoxIsChange is set,
            // only when the two texts differ.
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // Reads the selection before the pop-up is hidden. BeginInvoke then defers the Select
            // call on the original box until the current focus change has finished, so the caret
            // lands where the user left it in the pop-up.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            // Sets the first-click flag again and hides both the frame and the pop-up, so the next
            // Enter starts fresh.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        private void cbx_Enter(object sender, EventArgs e)
        {
            // Records the combo's name so that a text box entered next stores it as
            // strFocusBeforeLastFocusControl.
            strLastFocusControl = ((ComboBox)sender).Name;
        }

        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Acts only on a first entry that is not a return from the pop-up. The pop-up's Leave
            // sets strLastFocusControl to its own name, which blocks a reopen loop.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                CreateMaxByteLengthTextBox(sender);
                // Visible is true only when CreateMaxByteLengthTextBox found the text too wide.
                // The pop-up then takes the original box's TabIndex, is laid out again, and gets
                // focus. Focus and SelectAll go through BeginInvoke so they run after this Enter
                // event has finished.
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));

                }
                else
                {
                    // The text fits, so no pop-up is shown and the original box selects all of its
                    // text instead.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Cleared so that entering the box again does nothing until a Leave handler sets
                // the flag again.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Opens the pop-up only when the measured text width is greater than the box width, and
        /// hides it otherwise.
        /// </summary>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float text_width = 0;
            float txtMaxByteLengthTextBox_width = 0;
            int width_different = 0;
            text_width = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            txtMaxByteLengthTextBox_width = ((MaxByteLengthTextBox)sender).Width;
            // Worked example: text width 300 and box width 200 give a difference of 100. The
            // frame's Left becomes box.Left - 100 - 75 + 2, which is box.Left - 173, and its Width
            // becomes 375 (1.25 × 300).
            width_different = (int)Math.Abs(text_width - txtMaxByteLengthTextBox_width);
            if (text_width > txtMaxByteLengthTextBox_width)
            {
                // Masks the function bar while the pop-up is open.
                // txtMaxByteLengthSubTextBox_Leave unmasks it.
                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - width_different - (int)(text_width * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(text_width * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If a frame placed below the box would pass the bottom of the primary screen's
                // working area, the frame goes above the box instead. Its top is then offset by
                // the font size truncated to an int, plus 4. Otherwise the frame sits 4 pixels
                // below the box.
                if (((MaxByteLengthTextBox)sender).PointToScreen(System.Drawing.Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps the frame so it never starts left of its container's edge. The right edge
                // is not clamped.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The inner box is inset 4 pixels, kept 7 pixels narrower than the frame, and
                // centred vertically. It takes the original box's byte limit, font and text, so
                // edits keep the same limit.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Reset so that only a real edit written back in the Leave handler marks the data
                // as changed.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // The text fits, so the pop-up is cleared and hidden. The Enter handler checks
                // Visible to choose the plain select-all path.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// While the pop-up has focus, strLastFocusControl holds the original box's name, set by
        /// that box's Leave. Deactivating the form moves focus back to that box. The cast assumes
        /// that control is a MaxByteLengthTextBox.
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
            // Combo0 turns btnF2Input off. pnInputFrame_MouseClick copies this state to the first
            // item of the right-click menu.
            btnF2Input.Enabled = false;
        }

        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // The other combo turns btnF2Input back on.
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// Flips bHokaCheck, and both branches redraw the mark so the picture box always matches
        /// the flag.
        /// </summary>
        private void PtbxHoka_Change()
        {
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
            // A left click does not toggle the mark directly. It focuses btnF3Input and runs that
            // button's click.
            if (e.Button == MouseButtons.Left)
            {
                this.btnF3Input.Focus();
                this.btnF3Input.PerformClick();
            }
        }

        private void DrawLastIndexImage()
        {
            // The check image shows while bHokaCheck is true, and a null image clears it.
            // Invalidate forces a repaint.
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

        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // The check uses nTotalValue, not the label's current text. With group separators,
            // 999,999,999,999 is 15 characters and is shown, while 1,000,000,000,000 is 17 and is
            // replaced by 15 asterisks. Setting Text raises this event again, and that pass sets
            // the same text.
            string strValueTotalValue = String.Format("{0:N0}", nTotalValue);
            if (strValueTotalValue.Length > 15)
            {
                lblTotal.Text = "***************";
            }
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Owner-draw handler that draws the tooltip with the default background, border and
            // text.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // Returns when either coordinate matches the last stored position, so the tooltip is
            // reassigned only when both X and Y have changed. nLast_X and nLast_Y are shared with
            // pnInputFrame_MouseMove.
            if (e.X == nLast_X || e.Y == nLast_Y)
                return;
            // The tooltip explains that a row given the "other" mark is placed last when the list
            // is sorted.
            toolTip1.SetToolTip(this.ptbxHoka, "その他行のマークをつけると、ソートした" +
                                                "ときにソート項目の最後に配置されます。");
            nLast_X = e.X;
            nLast_Y = e.Y;
        }

        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            // The context-menu item toggles the mark directly, unlike a left click on the picture
            // box.
            PtbxHoka_Change();
        }

        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip appears only over the frame's top-left area, sized to ptbxHoka, and is
            // cleared with an empty string everywhere else.
            if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
            {
                if (e.X == nLast_X || e.Y == nLast_Y)
                    return;
                toolTip1.SetToolTip(this.pnInputFrame, "その他行のマークをつけると、ソートした" +
                                                            "ときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
            else
            {
                toolTip1.SetToolTip(this.pnInputFrame, string.Empty);
            }
        }

        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open the context menu.
            if (e.Button == MouseButtons.Right)
            {
                // Clicks inside the area bounded by grdInputControls' height and ptbxInputHoka's
                // width plus 1 open no menu.
                if (e.Y <= grdInputControls.Height && e.X <= ptbxInputHoka.Width + 1)
                {
                    return;
                }
                // The first menu item is enabled exactly when btnF2Input is enabled.
                if (!btnF2Input.Enabled)
                {
                    this.cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    this.cntxtInputRightMenu.Items[0].Enabled = true;
                }
                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }

        /// <summary>
        /// Lays out the input row to line up with the grid columns. The widths come from the
        /// txtF10T* column controls, and the remarks field takes whatever width of grdTWND is left.
        /// Example: grid 800, mark 20, kind 80, number 60, name 150, address 200, money 100 leaves
        /// 190 for the remarks field.
        /// </summary>
        private void InputControls_SizeChange()
        {
            // With bR60301Format the number column is part of the layout. Without it the number
            // field is left out of the width sum and the second row, and labelImText0 follows
            // Combo0 directly.
            if (bR60301Format)
            {
                ptbxInputHoka.Width = txtF10THoka.Width;
                cbxInputKind.Width = txtF10TKind.Width;
                txtInputNumber.Width = txtF10TNumber.Width;
                txtInputAddress.Width = txtF10TAddress.Width;
                txtInputName.Width = txtF10TName.Width;
                txtInputMoney.Width = txtF10TMoney.Width;
                txtInputTekiyo.Width = grdTWND.Width - ptbxInputHoka.Width -
                                            cbxInputKind.Width - txtInputNumber.Width - txtInputName.Width
                                            - txtInputAddress.Width - txtInputMoney.Width;
                // The second row sits under grdInputControls. Each label frame starts 1 pixel left
                // of the previous frame's right edge and is 1 pixel wider than its column, so the
                // borders overlap. Each text box inside a frame is inset 2 pixels, is 3 pixels
                // narrower, and is centred vertically.
                ptbxHoka.Width = ptbxInputHoka.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = System.Drawing.SystemColors.Window;
                Combo0.Font = ADX8Dlg.objSysFont;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = cbxInputKind.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                ptbxHoka.Height = Combo0.Height + 2;

                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = Combo0.Right;
                labelImText3.Height = Combo0.Height + 2;
                labelImText3.Width = txtInputNumber.Width + 1;
                imText3.Font = ADX8Dlg.objSysFont;
                imText3.Width = labelImText3.Width - 3;
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;

                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = labelImText3.Right - 1;
                // Each label's height is built from the previous one, starting from Combo0.Height
                // + 2, so a change to Combo0's height moves the whole row.
                labelImText0.Height = labelImText3.Height + 2;
                labelImText0.Width = txtInputName.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = txtInputAddress.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelImText1.Right - 1;
                labelcTxtMoney.Height = labelImText1.Height + 1;
                labelcTxtMoney.Width = txtInputMoney.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                labelImText2.Width = txtInputTekiyo.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
            }
            else
            {
                ptbxInputHoka.Width = txtF10THoka.Width;
                cbxInputKind.Width = txtF10TKind.Width;
                txtInputAddress.Width = txtF10TAddress.Width;
                txtInputName.Width = txtF10TName.Width;
                txtInputMoney.Width = txtF10TMoney.Width;
                txtInputTekiyo.Width = grdTWND.Width - ptbxInputHoka.Width -
                                            cbxInputKind.Width - txtInputName.Width
                                            - txtInputAddress.Width - txtInputMoney.Width;
                ptbxHoka.Width = ptbxInputHoka.Width + 1;
                ptbxHoka.Font = ADX8Dlg.objSysFont;
                ptbxHoka.Top = grdInputControls.Bottom - 1;
                ptbxHoka.Left = grdInputControls.Left;
                ptbxHoka.BackColor = System.Drawing.SystemColors.Window;
                Combo0.Font = ADX8Dlg.objSysFont;
                Combo0.Top = grdInputControls.Bottom;
                Combo0.Left = ptbxHoka.Right;
                Combo0.Width = cbxInputKind.Width - 1;
                Combo0.FlatStyle = FlatStyle.Flat;
                ptbxHoka.Height = Combo0.Height + 2;

                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = Combo0.Right;
                labelImText0.Height = Combo0.Height + 2;
                labelImText0.Width = txtInputName.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = txtInputAddress.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = labelImText1.Right - 1;
                labelcTxtMoney.Height = labelImText1.Height + 1;
                labelcTxtMoney.Width = txtInputMoney.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                labelImText2.Width = txtInputTekiyo.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
            }
            // The frame is just tall enough for the grid row and the combo row. It is placed above
            // the totals group and the command-button height, with a fixed 17-pixel adjustment.
            pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 2;
            grdInputControls.BringToFront();
            pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - CmdBnName_F81T.Height + 17;
            pnInputFrame.Left = grdTWND.Left;
            // grdTWND shrinks to make room, with a 30-pixel margin, only while the input frame is
            // shown.
            if (pnInputFrame.Visible)
            {
                grdTWND.Height = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30;
            }
        }

        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // A hidden input frame means display mode, so the grid gets focus before the help page
            // opens.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-10Dlg.htm");
        }

        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // Stores the row index before SortResetCheck, which may change the grid, so
            // ShowFocusedRows can restore that row at the end. CurrentRow must not be null here.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The input controls are built before input mode is switched on and before the row's
            // values are loaded into them. The grid is disabled while editing.
            CreateGrdInputControls();
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            grdTWND.Enabled = false;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            grdTWND.Enabled = false;
            // Moves to the last grid row. The delete handler treats the row at index lstData.Count
            // as having no record, so this is the trailing row for a new entry.
            int i = grdTWND.RowCount - 1;
            grdTWND.CurrentCell = grdTWND.Rows[i].Cells[0];
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            CreateGrdInputControls();
            // Scrolls the chosen row to the top. This needs at least one selected row, because
            // SelectedRows[0] throws otherwise.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(this.grdTWND, 1);

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // After input mode changes the layout, the selection handler runs, the grid repaints,
            // and the row index and input data are read again so they match the final grid state.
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
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int i = nGrdRowIdx;
            // The trailing row has no record in lstData, so nothing is deleted and no dialog
            // appears.
            if (i == lstData.Count)
            {
                return;
            }
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            // Button2 makes No the default, so pressing Enter does not delete.
            var nDialogResult = MessageBox.Show(this, "選択行を削除しますか？",
                                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (nDialogResult == DialogResult.Yes)
            {
                // The total is reduced by the deleted row's amount before the row is removed,
                // while lstData[i] is still valid. The grid row is removed before the list entry.
                nTotalValue -= lstData[i].F10T_Money;
                lblTotal.Text = String.Format("{0:N0}", nTotalValue);

                DeleteGridData(i);
                lstData.RemoveAt(i);

                Common.SetGridBackground(this.grdTWND, 1);

                // If the deleted row was the last record, the cursor lands on the trailing row, so
                // it steps back one row. Example: with 3 records, deleting index 2 leaves 2
                // records and moves nGrdRowIdx to 1.
                if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
            }
            // When the list is empty, index 0 is used for the current cell.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
            // The selection handler is called with null event arguments.
            grdTWND_SelectionChanged(grdTWND, null);
        }

        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The same button works in two phases, and its text picks the phase: 貼り付け pastes, and
            // any other text stores the current row.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    {
                        // Whatever the dialog returns, copy mode ends and Dotimer stops. Only the
                        // before and after choices paste anything.
                        N014Dlg objN014 = new N014Dlg();
                        objN014.ShowDialog();
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;
                        if (objN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            int i = nGrdRowIdx;
                            GridPasteDataOfCopyRow(objCopyOrMoveData, i, objN014.nDialogResult);
                            // A line number of 0 after the paste means the row has no number of
                            // its own. The table rows for this nKDATNo and nUtiwakeID are then
                            // deleted and every record is written again as 100, 200, 300 and so
                            // on. bufRecords refers to lstData itself, not a copy.
                            if (objCopyOrMoveData.F10T_LineNo == 0)
                            {
                                var bufRecords = lstData;
                                F10T_BLL.DeleteData("F10T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (Int32 j = 0; j < bufRecords.Count; j++)
                                {
                                    bufRecords[j].F10T_LineNo = (j + 1) * 100;
                                    F10T_BLL.InsertData(bufRecords[j]);
                                }
                                // Data is reloaded with GetData when nUtiwakeID is 10, and with
                                // GetDataByTableName for the F10T table otherwise.
                                lstData = (ADX8Dlg.nUtiwakeID != 10) ? F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T") : F10T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                            else
                            {
                                // The pasted record already has a line number, so only it is
                                // inserted before the reload.
                                F10T_BLL.InsertData(objCopyOrMoveData);
                                lstData = (ADX8Dlg.nUtiwakeID != 10) ? F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T") : F10T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }

                        SetMaskFunctionBar(FuncBarMaskMode.CopyUnMaskMode);
                        Common.SetGridBackground(this.grdTWND, 1);
                    }
                    break;

                default:
                    {
                        // First phase: stores the current row's index and a reference to its
                        // lstData element for the paste.
                        SetMaskFunctionBar(FuncBarMaskMode.CopyMaskMode);
                        bCopyOrMove = true;
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nCopyOrMoveRow = nGrdRowIdx;
                        objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    }
                    break;
            }
            grdTWND.Focus();
        }

        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    {
                        N014Dlg objN014 = new N014Dlg();
                        objN014.ShowDialog();
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;

                        if (objN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            int i = nGrdRowIdx;
                            // Pasting onto the source row does nothing except end move mode and
                            // unmask the bar.
                            if (i != nCopyOrMoveRow)
                            {
                                // The source row's amount is taken off the total, and the row is
                                // deleted from the table by line number and removed from the grid
                                // and lstData. It is then pasted at index i, which was read before
                                // the removal.
                                nTotalValue -= objCopyOrMoveData.F10T_Money;
                                F10T_BLL.DeleteByLineNo(objCopyOrMoveData.F10T_KDAT_No, objCopyOrMoveData.F10T_KUIT_UtiwakeID, objCopyOrMoveData.F10T_LineNo);
                                DeleteGridData(nCopyOrMoveRow);
                                lstData.RemoveAt(nCopyOrMoveRow);
                                GridPasteDataOfMoveRow(objCopyOrMoveData, i, objN014.nDialogResult);

                                // Renumbers and reloads the same way as the copy paste, then
                                // refreshes the grid with DataToView. In either case
                                // RecordSeqUpdate runs afterwards.
                                if (objCopyOrMoveData.F10T_LineNo == 0)
                                {
                                    var bufRecords = lstData;
                                    F10T_BLL.DeleteData("F10T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                    for (Int32 j = 0; j < bufRecords.Count; j++)
                                    {
                                        bufRecords[j].F10T_LineNo = (j + 1) * 100;
                                        F10T_BLL.InsertData(bufRecords[j]);
                                    }
                                    lstData = (ADX8Dlg.nUtiwakeID != 10) ? F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T") : F10T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                    DataToView();
                                }
                                else
                                {
                                    F10T_BLL.InsertData(objCopyOrMoveData);
                                }
                                RecordSeqUpdate();
                            }
                        }
                        // The total label is refreshed even when nothing moved.
                        lblTotal.Text = String.Format("{0:N0}", nTotalValue);
                        SetMaskFunctionBar(FuncBarMaskMode.MoveUnMaskMode);
                        Common.SetGridBackground(this.grdTWND, 1);
                    }
                    break;
                default:
                    {
                        // First phase of a move: same row capture as the copy button, with the
                        // move masking mode.
                        SetMaskFunctionBar(FuncBarMaskMode.MoveMaskMode);
                        bCopyOrMove = true;
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nCopyOrMoveRow = nGrdRowIdx;
                        objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    }
                    break;
            }
            grdTWND.Focus();
        }

        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int i = nGrdRowIdx;
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N014Dlg objN014 = new N014Dlg();
            objN014.ShowDialog();
            // The dialog result is also kept in nNewPosIdx.
            nNewPosIdx = objN014.nDialogResult;
            switch (objN014.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    {
                        // Before places the new row at the current index. After places it at index
                        // i + 1 and moves nGrdRowIdx with it.
                        InsertGridNewRow(i);
                    }
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    {
                        InsertGridNewRow(i + 1);
                        nGrdRowIdx++;
                    }
                    break;
                default:
                    {
                        // Any other dialog result cancels: the bar is unmasked and input mode
                        // never starts.
                        SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                        return;
                    }
            }

            Common.SetGridBackground(this.grdTWND, 1);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);

            // Input controls are built and cleared after the selection update. bInsertRow marks
            // the edit as a new row.
            CreateGrdInputControls();
            InitInputData();
            bInsertRow = true;
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Records the button name on leave as well as on click.
            strLastFocusButton = btnF7Disp.Name;
        }

        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N060Dlg objN060Dlg = new N060Dlg();
            // The dialog receives lstData through opt8Prt.SetF10TData.
            objN060Dlg.opt8Prt.SetF10TData(lstData);
            objN060Dlg.ShowDialog();
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            // After the modal dialog closes, the masking is set again: NullDataMaskMode for an
            // empty list, or SelectMaskMode when the trailing row is current.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                }
            }
        }

        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N050Dlg objN050Dlg = new N050Dlg();
            objN050Dlg.ShowDialog();
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            // Unlike the F8 handler, this one has no empty-list check. Only the trailing-row case
            // gets SelectMaskMode.
            if (this.grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }

        #endregion
        #endregion
    }
}
