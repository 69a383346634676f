/*
 * Event handlers for a form that edits a grid of F21T records, with an input strip placed under
 * the grid. The function-bar buttons drive the grid: F2 edits the current row, F3 jumps to the
 * last grid row, and F4 deletes a row after confirmation. F5 and F6 work in two presses: the first
 * records the source row in nCopyOrMoveRow and objCopyOrMoveData, and the second, made when the
 * button reads "貼り付け", pastes or moves at a position chosen in N014Dlg and writes through
 * F21T_BLL. The handlers share state through focus-tracking fields such as strLastFocusControl and
 * bFirstClickTextBox, and through lstData and nTotalValue. When a byte-limited text box's text is
 * wider than the box, a wider overlay box edits it instead and copies the text back when it loses
 * focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using System.Linq;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
	public partial class F21TWND : Form
	{
		#region prvInitializeComponent
		/// <summary>
		/// Routes the menu command through the F9 display button with PerformClick, so the menu and
		/// the button run one Click handler.
		/// </summary>
		private void Mnu_MINITOTAL_Click(System.Object sender, System.EventArgs e)
		{
			btnF9Disp.PerformClick();
		}

		/// <summary>
		/// Same pattern as above: the print menu item simply clicks the F8 display button.
		/// </summary>
		private void Mnu_PRINT_Click(System.Object sender, System.EventArgs e)
		{
			btnF8Disp.PerformClick();
}

		#endregion
		#region 入力,変更共通

		/// <summary>
		/// Runs when focus leaves the subject combo. It re-applies input mode unless focus is
		/// moving to btnF8Shift, and stores the combo's name for later focus restoring. Unless
		/// focus is going to one of the F1, F11, F12 or F2 input buttons, or Esc closed the frame,
		/// it either opens the selection dialog or remembers the chosen text.
		/// </summary>
		private void Combo0_Leave(System.Object sender, System.EventArgs e)
		{
			if (pnInputFrame.Visible && !btnF8Shift.Focused)
			{
				Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			}

			strLastFocusControl = Combo0.Name;

			if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
			{
				// The combo's last item acts as a command that opens the selection dialog rather
				// than as a value. With an empty list, Count - 1 is -1, which matches
				// SelectedIndex -1, so the dialog would also open.
				if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
				{
					// The function bar stays masked while the modal dialog is open and is unmasked
					// once the dialog returns.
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
					// The last ordinary choice is kept so it can be passed to ShowN020Dialog the
					// next time the dialog opens.
					strLastCbxKindData = Combo0.Text;
				}
			}
			else if (bEscFrameInput)
			{
				// The Esc flag is consumed once, so the next Leave takes the normal path.
				bEscFrameInput = false;
			}
		}

		private void CurrencyTextBox_Enter(System.Object sender, System.EventArgs e)
		{
			// Select-all is queued with BeginInvoke so it runs after the current focus message
			// finishes. The flag is then cleared so later clicks inside the box keep the caret
			// where the user put it. CurrencyTextBox_Leave re-arms the flag.
			if (bFirstClickTextBox)
			{
				this.BeginInvoke(new MethodInvoker(() =>
				{
					((CurrencyTextBox)sender).SelectAll();
				}));
				bFirstClickTextBox = false;
			}
		}


		private void CurrencyTextBox_Leave(System.Object sender, System.EventArgs e)
		{
			bFirstClickTextBox = true;
			strLastFocusControl = ((CurrencyTextBox)sender).Name;
		}
		/// <summary>
		/// A minus sign anywhere in the text turns it red. For example, "-1,200" is red and "1,200"
		/// is black.
		/// </summary>
		private void CurrencyTextBox_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (((CurrencyTextBox)sender).Text.Contains("-"))
			{
				((CurrencyTextBox)sender).ForeColor= System.Drawing.Color.Red;
			}
			else 
			{
				((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Black;
			}
		}
		#endregion

		#region 明細摘要入力用拡張コントロール

		/// <summary>
		/// Removing newlines by assigning Text raises TextChanged again. That second pass finds no
		/// newline, so the re-entry stops there.
		/// </summary>
		private void txtMaxByteLengthTextBox_TextChanged(System.Object sender, System.EventArgs e)
		{
			((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(System.Environment.NewLine, string.Empty);
		}

		/// <summary>
		/// Re-arms first-click select-all and collapses the selection to the start. It also records
		/// this box's name; txtMaxByteLengthSubTextBox_Leave later reads that name to find the box
		/// to copy text back into.
		/// </summary>
		private void txtMaxByteLengthTextBox_Leave(System.Object sender, System.EventArgs e)
		{
			bFirstClickTextBox = true;
			((MaxByteLengthTextBox)sender).Select(0, 0);
			strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
		}

		private void txtMaxByteLengthSubTextBox_Leave(System.Object sender, System.EventArgs e)
		{
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
			// This must be captured before strLastFocusControl is overwritten. At this point it
			// holds the name of the original box, stored by its own Leave when focus moved to the
			// overlay.
			strFocusBeforeLastFocusControl = strLastFocusControl;
			strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
			// Controls.Find(..., true)[0] requires that a control with the saved name exists
			// somewhere in the form's control tree. The change flag is raised only when the
			// overlay's text really differs from the original.
			if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
			{
				Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
				bMaxByteLengthTextBoxIsChange = true;
			}
			// The selection is read now, before the overlay is hidden, and the values are captured
			// by the queued lambda. The lambda restores the same selection in the original box
			// after the Leave processing completes.
			int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
			int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
			this.BeginInvoke(new MethodInvoker(() =>
			{
				((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
			}));
			bFirstClickTextBox = true;
			paneMaxLengthSubTextBox.Visible = false;
			txtMaxByteLengthSubTextBox.Visible = false;
		}

		private void cbx_Enter(System.Object sender, System.EventArgs e)
		{
			strLastFocusControl =((ComboBox)sender).Name;
		}
		private void txtMaxByteLengthTextBox_Enter(System.Object sender, System.EventArgs e)
		{
			// Runs only on the first entry, and not when the stored name is
			// "txtMaxByteLengthSubTextBox", which txtMaxByteLengthSubTextBox_Leave stores when
			// focus comes back from the overlay. Without that check, returning from the overlay
			// would reopen it at once.
			if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
			{
				strFocusBeforeLastFocusControl = strLastFocusControl;
				CreateMaxByteLengthTextBox(sender);
				// Visible is set only when CreateMaxByteLengthTextBox found the text wider than
				// the box. The overlay then takes the original's TabIndex, is laid out again, and
				// gets focus with all text selected. Otherwise the original box simply selects
				// all.
				if (txtMaxByteLengthSubTextBox.Visible)
				{
					txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
					paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
					CreateMaxByteLengthTextBox(sender);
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
		/// Measures the box's text and shows the overlay only when the text is wider than the box.
		/// The overlay panel is 1.25 times the text width and is shifted left by the overflow plus
		/// a quarter of the text width. Example: Left 300, Width 100, text width 160 gives an
		/// overflow of 60, Left 300-60-40+2 = 202, panel width 200 and inner box width 193.
		/// </summary>
		private void CreateMaxByteLengthTextBox(System.Object sender)
		{
			float nLblWidth = 0;
			float nGrdWidth = 0;
			int nCalcColumnWidth = 0;

			nLblWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
			nGrdWidth = ((MaxByteLengthTextBox)sender).Width;
			nCalcColumnWidth = (int)Math.Abs(nLblWidth - nGrdWidth);
			if (nLblWidth > nGrdWidth)
			{
				SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                paneMaxLengthSubTextBox.Left = (((MaxByteLengthTextBox)sender).Left - nCalcColumnWidth) - (int)(nLblWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(nLblWidth * 1.25);
				paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
		        // The panel normally sits 4 px below the box. It is placed above instead when its
		        // bottom would pass the primary screen's working-area height, measured from the
		        // box's screen Y. Top is computed as the parent's Top plus the box's Top, that is,
		        // in the coordinates of the box's parent's container.
		        if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
					paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)(((MaxByteLengthTextBox)sender).Font.Size) - 4;
				}
				else
                {
					paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
				}

				// A negative Left is clamped to 0, so a wide overlay near the left edge starts at
				// the container edge.
				if (paneMaxLengthSubTextBox.Left < 0)
				{
					paneMaxLengthSubTextBox.Left = 0;
				}

				// The inner box sits 4 px inside the panel and is centred vertically. It copies
				// the original's byte limit, font and text, so editing continues with the same
				// rules.
				txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);

                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
				txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
				txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
				txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
				txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
				// Cleared here so that only edits made in the overlay mark the data as changed.
				bMaxByteLengthTextBoxIsChange = false;
				paneMaxLengthSubTextBox.Visible = true;
				txtMaxByteLengthSubTextBox.Visible = true;
				txtMaxByteLengthSubTextBox.BringToFront();
			}
			else
			{
				// Text that fits needs no overlay, so any leftover overlay text is cleared and
				// both overlay parts are hidden.
				txtMaxByteLengthSubTextBox.ResetText();
				paneMaxLengthSubTextBox.Visible = false;
				txtMaxByteLengthSubTextBox.Visible = false;
			}
		}
		
		private void TWND_Deactivate(System.Object sender, System.EventArgs e)
		{
				// If the form loses activation while the overlay has focus, focus goes back to the
				// last recorded control and all its text is selected. The cast requires that
				// control to be a MaxByteLengthTextBox.
				if (txtMaxByteLengthSubTextBox.Focused)
				{
					Controls.Find(strLastFocusControl, true)[0].Focus();
					((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
				}
		}
		#endregion

		#region 入力用非表示チェックボックス

		/// <summary>
		/// F2 input is disabled while Combo has focus and enabled when Cbx gets focus.
		/// pnInputFrame_MouseClick copies this state to the first context-menu item.
		/// </summary>
		private void Combo_GotFocus(System.Object sender, System.EventArgs e)
		{
			btnF2Input.Enabled = false;

		}

		private void Cbx_GotFocus(System.Object sender, System.EventArgs e)
		{
			btnF2Input.Enabled = true;
		}

		/// <summary>
		/// Flips the "other row" mark, then redraws the check image to match. Mnu_Hoka_Click calls
		/// it.
		/// </summary>
		private void PtbxHoka_Change()
		{
			if(bHokaCheck)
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
			// A left click does not toggle the mark directly; it focuses and clicks btnF3Input, so
			// the click runs through that button's handler.
			if(e.Button== MouseButtons.Left)
			{
				btnF3Input.Focus();
				btnF3Input.PerformClick();
			}
		}

		private void DrawLastIndexImage()
		{
			if (bHokaCheck)
			{
				// The check resource is shown when the mark is set, and a null image clears it.
				// Invalidate forces the repaint.
				ptbxHoka.Image = Properties.Resources.check;
				ptbxHoka.Invalidate();
			}
			else
			{
				ptbxHoka.Image = null;
				ptbxHoka.Invalidate();
			}
		}
		#endregion

		#region 合計欄.

		private void lblTotal_TextChanged(object sender, EventArgs e)
		{
			// Checks the width of nTotalValue rather than of the label text, so nTotalValue must
			// be updated before lblTotal.Text is set. N0 adds thousands separators.
			// 999,999,999,999 is 15 characters and is shown as is, while 1,234,567,890,123 is 17
			// characters and becomes 15 asterisks.
			string strTotalValue = string.Format("{0:N0}", nTotalValue);
			if (strTotalValue.Length > 15)
			{
				lblTotal.Text = "***************";
			}
		}
		#endregion

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// Draws the standard background, border and text, in that order so the text ends up on
			// top.
			e.DrawBackground();
			e.DrawBorder();
			e.DrawText();
		}

		private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
		{
			
			// The tooltip is reset only when both X and Y differ from the last recorded point, so
			// a purely horizontal or vertical move keeps the current tooltip. nLast_X and nLast_Y
			// are shared with pnInputFrame_MouseMove.
			if (e.X != nLast_X && e.Y != nLast_Y)
			{
				this.toolTip1.SetToolTip(this.ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
				nLast_X = e.X;
				nLast_Y = e.Y;
			}
		}

		private void Mnu_Hoka_Click(object sender, EventArgs e)
		{
			PtbxHoka_Change();
		}

		#region 入力グリッド上にマウスカーソル配置時に表示されるToolTipの内容

		private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
		{

		// The hot area is the panel's top-left rectangle, the size of ptbxHoka plus 1 px of width.
		// Example: with ptbxHoka at 20x22, the point (21,22) is inside and (22,10) is outside.
		// Outside the area the tooltip is cleared, so it does not show over the rest of the panel.
		if (e.Y <= ptbxHoka.Height && e.X <= ptbxHoka.Width + 1)
			{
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
		#endregion

		#region 入力エリア右クリック時追加行メニュー表示

		private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Right clicks in the top-left area, grdInputControls.Height tall and
				// InputColumn0.Width+1 wide, show no menu.
				if (e.Y <= grdInputControls.Height && e.X <= InputColumn0.Width + 1)
				{
					return;
				}
				else
				{
					// The first menu item's enabled state mirrors btnF2Input.Enabled, which the
					// combo focus handlers set.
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
		}

		#endregion

		/// <summary>
		/// Copies the display grid's column widths to the input grid, and the last visible input
		/// column takes whatever width remains. Example: grid 800 wide with columns of 30, 150,
		/// 200, 150 and 120 gives the last column 150 in the six-column layout. The seven-column
		/// layout fills InputColumn6; the other layout hides it.
		/// </summary>
		private void InputControls_SizeChange()
		{
			if (bR60301Format)
			{
				InputColumn0.Width = Column0.Width;
				InputColumn1.Width = Column1.Width;
				InputColumn2.Width = Column2.Width;
				InputColumn3.Width = Column3.Width;
				InputColumn4.Width = Column4.Width;
				InputColumn5.Width = Column5.Width;
				InputColumn6.Width = (grdInputControls.Width - InputColumn0.Width - InputColumn1.Width - InputColumn3.Width - InputColumn4.Width - InputColumn2.Width - InputColumn5.Width);
			}
			else
			{
				InputColumn0.Width = Column0.Width;
				InputColumn1.Width = Column1.Width;
				InputColumn2.Width = Column2.Width;
				InputColumn3.Width = Column3.Width;
				InputColumn4.Width = Column4.Width;
				InputColumn5.Width = (grdInputControls.Width - InputColumn0.Width - InputColumn1.Width - InputColumn3.Width - InputColumn4.Width - InputColumn2.Width);	
				InputColumn6.Visible = false;
			}


			// The frame is sized to hold the input grid and the editor row, and is placed above
			// the total group box and total label at the bottom of pnMainFrame. The main grid
			// shrinks only while the frame is visible.
			pnInputFrame.Height = Combo0.Height + grdInputControls.Height + 1;
			grdInputControls.BringToFront();
			pnInputFrame.Top = pnMainFrame.Bottom - grbxTotalFrame.Height - pnInputFrame.Height - lblTotal.Height - 2;
			pnInputFrame.Left = grdTWND.Left;
			if (pnInputFrame.Visible)
			{
				grdTWND.Height = (pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - pnInputFrame.Height - grbxTotalFrame.Height - 30);
			}
			// The editor row is laid out left to right under grdInputControls. Each label is a
			// cell 1 px wider than its column and overlaps the previous cell by 1 px, and each
			// editor sits 2 px in, 5 px narrower and centred vertically. In this layout imText3
			// takes InputColumn3; labelimText2 frames imText1, and labelimText1 frames imText2.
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
				// Read after Combo0's font is assigned, so the picture box follows the combo's
				// height for that font.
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
				cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) /2;
				cTxtMoney.Left = labelcTxtMoney.Left + 2;
			}
			else
			{
				// The six-column layout places Combo0, imText0, imText1, imText2 and cTxtMoney in
				// columns 1 to 5. labelImText3 and imText3 are not positioned here.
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

		#region ファンクションボタン

		private void btnF1Disp_Click(System.Object sender, System.EventArgs e)
		{
			// Grid focus is restored only outside input mode, before the help page opens.
			if (!pnInputFrame.Visible) { grdTWND.Focus(); }
			Common.LoadHelpFile(this, @"N\N010-21Dlg.htm");
		}

		/// <summary>
		/// Edit: the current row's index is kept for ShowFocusedRows. The input controls are built,
		/// input mode is entered, the row is loaded, and the grid is disabled while editing.
		/// CurrentRow must not be null.
		/// </summary>
		private void btnF2Disp_Click(System.Object sender, System.EventArgs e)
		{
			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			SortResetCheck();
			strLastFocusButton = btnF2Disp.Name;
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			CreateGrdInputControls();
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			
			SetCurRowInputData(grdTWND.CurrentRow.Index);
			grdTWND.Enabled = false;
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		private void btnF3Disp_Click(System.Object sender, System.EventArgs e)
		{
			SortResetCheck();
			strLastFocusButton = btnF3Disp.Name;
			grdTWND.Enabled = false;
			// Targets the grid's last row. Setting CurrentCell selects it, and SelectedRows[0]
			// then supplies the scroll position. The selection handler is called by hand, and the
			// row data is loaded again after the grid refresh.
			int nRow = grdTWND.RowCount - 1;
			grdTWND.CurrentCell = grdTWND.Rows[nRow].Cells[0];
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			CreateGrdInputControls();
			grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
			SetCurRowInputData(grdTWND.CurrentRow.Index);
			Common.SetGridBackground(grdTWND, 1);
			Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
			grdTWND_SelectionChanged(grdTWND, e);
			grdTWND.Update();
			grdTWND.Refresh();
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			grdTWND.Enabled = false;
			SetCurRowInputData(grdTWND.CurrentRow.Index);

			nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
			ShowFocusedRows(nBeforeCurrentRowIndex);
		}

		private void btnF4Disp_Click(System.Object sender, System.EventArgs e)
		{
			SortResetCheck();
			nGrdRowIdx = grdTWND.CurrentRow.Index;
			int nPrevIndex = nGrdRowIdx;
			// A current index equal to lstData.Count is a grid row with no list entry behind it,
			// so it cannot be deleted.
			if (nPrevIndex == lstData.Count){ return; }
			SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
			// Button2 (No) is the default, so pressing Enter does not delete.
			DialogResult objDialogResult = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (objDialogResult == DialogResult.Yes)
			{
				// The total is reduced before the label is updated, so lblTotal_TextChanged checks
				// the new value. The grid row is removed before the list entry, while both still
				// share the same index.
				nTotalValue = nTotalValue - lstData[nPrevIndex].F21T_Money;
				lblTotal.Text = String.Format("{0:N0}", nTotalValue);
				DeleteGridData(nPrevIndex);
				lstData.RemoveAt(nPrevIndex);
				Common.SetGridBackground(grdTWND, 1);
				// Keeps the cursor off the row past the data. Example: with 5 records, deleting
				// index 4 leaves 4 records and the current index 4, so the cursor moves to 3. With
				// no records left, row 0 is used.
				if (grdTWND.CurrentRow.Index == lstData.Count && grdTWND.CurrentRow.Index != 0)
				{
					nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
				}
			}
			if (lstData.Count == 0)
			{
				nGrdRowIdx = 0;
			}
			// Runs after both Yes and No, so the cursor and the selection handler are always
			// re-synchronised; the handler is called with null arguments.
			grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
			grdTWND_SelectionChanged(grdTWND, null);
		}

		private void btnF5Disp_Click(System.Object sender, System.EventArgs e)
		{
			SortResetCheck();
			nGrdRowIdx = grdTWND.CurrentRow.Index;
	
			// Copy works in two presses. When the button text is not "貼り付け", the press records the
			// source row and the list item it refers to. When it is "貼り付け", the press pastes at
			// the position chosen in N014Dlg. Cancelling the dialog still ends copy mode, stops
			// Dotimer and unmasks the bar.
			switch (btnF5Disp.Text)
			{
				case "貼り付け":
					{   //貼り付け動作
						var objN014Dlg = new N014Dlg();
						objN014Dlg.ShowDialog();
						bCopyOrMove = false;
						Dotimer.Stop();
						Dotimer.Enabled = false;
						if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
						{
							nGrdRowIdx = grdTWND.CurrentRow.Index;
							int nPrevIndex = nGrdRowIdx;
							GridPasteDataOfCopyRow(objCopyOrMoveData, nPrevIndex, objN014Dlg.nDialogResult);
					
							// LineNo 0 marks the "other" row. lstData_Cpy refers to the same list
							// as lstData, so the renumbering changes lstData's items directly.
							// Every F21T record for this KDATNo and UtiwakeID is deleted and
							// re-inserted as 100, 200, 300 and so on, in list order, then
							// reloaded.
							if (objCopyOrMoveData.F21T_LineNo == 0)
							{  //「その他」行を貼り付けた際にそれ以降の行に登録されているレコードのF21T_LineNoを更新する
								List<F21T> lstData_Cpy = lstData;
								F21T_BLL.DeleteData("F21T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

								for (int i = 0; i < lstData_Cpy.Count; i++)
								{
									lstData_Cpy[i].F21T_LineNo = (i + 1) * 100;
									F21T_BLL.InsertData(lstData_Cpy[i]);
								}

								// The reload query depends on the UtiwakeID: GetData is used for
								// 21, and GetDataByTableName with "F21T" for any other value.
								if (ADX8Dlg.nUtiwakeID != 21)
                                {
									lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
								}
                                else
                                {
									lstData = F21T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
								}
							}
							else
							{
								F21T_BLL.InsertData(objCopyOrMoveData);
								if (ADX8Dlg.nUtiwakeID != 21)
								{
									lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
								}
								else
								{
									lstData = F21T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
								}
							}
			
						}
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
						Common.SetGridBackground(grdTWND, 1);
						break;
					}
				default:
					{   //コピー動作
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
						bCopyOrMove = true;
						nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nCopyOrMoveRow = nGrdRowIdx;
						objCopyOrMoveData = lstData[nCopyOrMoveRow];
						break;
					}
			}
	
			grdTWND.Focus();
		}

		private void btnF6Disp_Click(System.Object sender, System.EventArgs e)
		{
			SortResetCheck();
	
			// Move follows the same two-press pattern as copy. Pasting onto the source row itself
			// changes nothing.
			switch (btnF6Disp.Text)
			{
				case "貼り付け":
					{   //移動動作
						int nPrevIndex;
						var objN014Dlg = new N014Dlg();
						objN014Dlg.ShowDialog();
						bCopyOrMove = false;
						Dotimer.Stop();
						Dotimer.Enabled = false;
						if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
						{
							nGrdRowIdx = grdTWND.CurrentRow.Index;
							nPrevIndex = nGrdRowIdx;
							if (nPrevIndex != nCopyOrMoveRow)
							{
								// The source is removed first: its money comes off the total, its
								// record is deleted by line number, and its grid row and list
								// entry are dropped. GridPasteDataOfMoveRow then places it using
								// the target index captured before the removal.
								nTotalValue = nTotalValue - objCopyOrMoveData.F21T_Money;
								F21T_BLL.DeleteByLineNo(objCopyOrMoveData.F21T_KDAT_No, objCopyOrMoveData.F21T_KUIT_UtiwakeID, objCopyOrMoveData.F21T_LineNo);
								DeleteGridData(nCopyOrMoveRow);
								lstData.RemoveAt(nCopyOrMoveRow);
								GridPasteDataOfMoveRow(objCopyOrMoveData, nPrevIndex, objN014Dlg.nDialogResult);
								
								// An "other" row triggers the same full renumber-and-reload as in
								// copy, followed by DataToView to redraw the grid. Any other row
								// is inserted as a single record. RecordSeqUpdate runs after
								// either path.
								if (objCopyOrMoveData.F21T_LineNo == 0)
								{  //「その他」行を貼り付けた際にそれ以降の行に登録されているレコードのF21T_LineNoを更新する
									List<F21T> lstData_Cpy = lstData;
									F21T_BLL.DeleteData("F21T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

									for (int i = 0; i < lstData_Cpy.Count; i++)
									{
										lstData_Cpy[i].F21T_LineNo = (i + 1) * 100;
										F21T_BLL.InsertData(lstData_Cpy[i]);
									}

									if (ADX8Dlg.nUtiwakeID != 21)
                                    {
										lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
									}
                                    else
                                    {
										lstData = F21T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
									}
									
									DataToView();
								}
								else
								{
									F21T_BLL.InsertData(objCopyOrMoveData);
								}
								RecordSeqUpdate();
							}
							
						}
						// The label is refreshed from nTotalValue in every paste outcome,
						// including a cancelled dialog.
						lblTotal.Text = string.Format("{0:N0}", nTotalValue);
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
						Common.SetGridBackground(grdTWND, 1);
						break;
					}
				default:
					{   //移動動作
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
						bCopyOrMove = true;
						nGrdRowIdx = grdTWND.CurrentRow.Index;
						nCopyOrMoveRow = nGrdRowIdx;
						objCopyOrMoveData = lstData[nCopyOrMoveRow];
						break;
					}
			}
			grdTWND.Focus();
		}
		#endregion
	}
}
