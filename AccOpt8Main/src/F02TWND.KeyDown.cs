/*
 * Handles the form's key presses, turning keys into focus moves between input fields, caret jumps
 * inside the date mask, grid row moves, function-key actions and clipboard work. With pnInputFrame
 * shown, arrows, Enter and Escape step through a fixed chain of combo boxes and text boxes;
 * otherwise arrows and Tab move the grid row through GridRowMoveUp and GridRowMoveDown. Delete and
 * Backspace in the MaskedTextBox are done by hand: they blank digits and keep the separators. A
 * Ctrl+Z toggle swaps between a saved date value and the last edit. Flags such as bTextChange,
 * bBackFristSave and strLastFocusControl carry state between key presses and the form's other
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using Color = System.Drawing.Color;
using Timer = System.Windows.Forms.Timer;
using static System.Windows.Forms.ComboBox;

namespace AccOpt8Main
{
	public partial class F02TWND : Form
	{
		/// <summary>
		/// State is read and written across calls. bTextChange, bBackFristSave and the sSaveUndo
		/// fields link one key press to the next. e.SuppressKeyPress is set wherever the focused
		/// control must not also act on the key. Work queued with BeginInvoke runs after this
		/// handler returns, and it reads ActiveControl again at that time.
		/// </summary>
		private void TWND_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift switches the function bar to its shift layout, except while the byte-length
			// sub text box has focus.
			if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
			{
				// The switch is skipped while F5 or F6 reads "貼り付け" (paste) or F11 reads "元に戻す"
				// (undo), so a pending paste or undo bar stays as it is.
				if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
				{
					Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
				}
				// With the calendar panel open and focused, Shift hands focus back to the control
				// named in strLastFocusControl. That name must match an existing control, because
				// First throws on an empty result.
				if (ActiveControl is MonthCalendar && pnMonthCalendar.Visible)
				{
					Controls.Find(strLastFocusControl, true).First().Focus();
				}
			}
			// Alt+F4 closes the form and returns at once, so no other branch sees the key.
			if (e.Alt && e.KeyCode == Keys.F4)
			{
				Close();
				return;
			}
			// Ctrl+Z in a date mask is a two-step toggle. sSaveUndoDateYearInfo holds the saved
			// value, sSaveUndoEditDateYearInfo holds the edit, and bBackFristSave says which one
			// the next press restores.
			if (e.Control && ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
			{
				// If the text now differs from the saved value, the next press goes back to the
				// saved value first.
				if (!((MaskedTextBox)ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
				{
					bBackFristSave = true;
				}
				// If no edit has been made (bTextChange is false), Ctrl+Z is swallowed and nothing
				// changes.
				if (!bTextChange)
				{
					e.SuppressKeyPress = true;
					return;
				}
				// On the first press the current text and selection are stored, the saved value is
				// put back with the caret at 0, and the flag flips so the next press restores the
				// edit.
				if (bBackFristSave)
				{
					sSaveUndoEditDateYearInfo = ((MaskedTextBox)ActiveControl).Text;
					nSaveUndoCursorIndex = ((MaskedTextBox)ActiveControl).SelectionStart;
					nSaveUndoSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength;
					((MaskedTextBox)ActiveControl).Text = sSaveUndoDateYearInfo;
					((MaskedTextBox)ActiveControl).Select(0, 0);
					bBackFristSave = false;
					return;
				}
				// On the second press the edited text is restored. The old selection is reapplied
				// through BeginInvoke, so it takes effect after this key has been handled.
				if (!bBackFristSave)
				{
					((MaskedTextBox)ActiveControl).Text = sSaveUndoEditDateYearInfo;
					BeginInvoke(new MethodInvoker(delegate()
					{
						((MaskedTextBox)ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
					}));
					bBackFristSave = true;
					return;
				}
			}
			// Keys without a case here reach the focused control unchanged.
			switch (e.KeyCode)
			{
			case Keys.Up:
				if (pnInputFrame.Visible)
				{
					// A plain Up in the date mask is swallowed, and focus stays where it is.
					if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
					{
						e.SuppressKeyPress = true;
						break;
					}
					else if (ActiveControl is ComboBox && !bDropdown && ModifierKeys == Keys.None)
					{
						// Up in a closed combo box only moves Combo1 to Combo0. In the other
						// combos the key is not suppressed and reaches the combo.
						if (Combo1.Focused)
						{
							e.SuppressKeyPress = true;
							Combo0.Focus();
						}
						break;
					}
					else if (ActiveControl is CurrencyTextBox)
					{
						// Up from any currency box is swallowed. From cTxtMoney, focus goes to
						// imText4 when bR60301Format is set, and to imText0 otherwise.
						e.SuppressKeyPress = true;
						if (cTxtMoney.Focused)
						{
							if (bR60301Format)
							{
								imText4.Focus();
							}
							else
							{
								imText0.Focus();
							}
						}
						break;
					}
					else if (txtMaxByteLengthSubTextBox.Focused)
					{
						// Plain Up in the sub text box collapses the selection to its start. This
						// path has no break, so the grid move below also runs.
						if (ModifierKeys == Keys.None)
						{
							txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
						}
						else if (e.Alt && txtMaxByteLengthSubTextBox.Visible)
						{
							// Alt+Up returns focus to the field named in strLastFocusControl. If
							// bMaxByteLengthTextBoxIsChange is set, the caret goes to 0; otherwise
							// the whole text is selected.
							Controls.Find(strLastFocusControl, true).First().Focus();
							if (bMaxByteLengthTextBoxIsChange)
							{
								((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
							}
							else
							{
								((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
							}
							break;
						}
					}
					else if (ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
					{
						// Plain Up from a byte-length text box moves imText2 to imMask0, imText3
						// to Combo2 and imText1 to imText0. The key is swallowed in each case.
						if (imText2.Focused)
						{
							imMask0.Focus();
						}
						if (imText3.Focused)
						{
							Combo2.Focus();
						}
						if (imText1.Focused)
						{
							imText0.Focus();
						}
						e.SuppressKeyPress = true;
						break;
					}
					else if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
					{
						// Ctrl+Up in the date mask moves the caret back to a segment start. With a
						// selection, the caret just collapses to the selection's start.
						int tmp_nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
						if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
						{
							BeginInvoke(new MethodInvoker(delegate()
							{
								((MaskedTextBox)ActiveControl).Select(tmp_nSelectionStart, 0);
							}));
						}
						else if (tmp_nSelectionStart >= 0 && tmp_nSelectionStart <= 10)
						{
							// Without a selection, a caret within 0..10 moves to the nearest
							// segment start before it. Above 8 goes to 8, above 5 goes to 5, above
							// 2 goes to 2 only in bWareki mode, and anything else goes to 0.
							// Example: caret 7 goes to 5; caret 5 goes to 2 with bWareki,
							// otherwise to 0.
							BeginInvoke(new MethodInvoker(delegate()
							{
								if (tmp_nSelectionStart > 8)
								{
									((MaskedTextBox)ActiveControl).Select(8, 0);
								}
								else if (tmp_nSelectionStart > 5)
								{
									((MaskedTextBox)ActiveControl).Select(5, 0);
								}
								else if (ADX8Dlg.bWareki && tmp_nSelectionStart > 2 && tmp_nSelectionStart <= 5)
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
				}
				// This point is reached when the input frame is hidden or no branch above broke
				// out. Ctrl+Up never moves the grid row.
				if (!e.Control)
				{
					GridRowMoveUp();
				}
				break;
			case Keys.Down:
				if (pnInputFrame.Visible)
				{
					// In the date mask, a plain Down moves focus to imText2.
					if (ActiveControl is MaskedTextBox)
					{
						if (ModifierKeys == Keys.None)
						{
							imText2.Focus();
							break;
						}
						else if (ModifierKeys == Keys.Control)
						{
							// Ctrl+Down with a selection collapses the caret to the selection's
							// end (start plus length).
							int tmp_nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								tmp_nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
								BeginInvoke(new MethodInvoker(delegate()
								{
									((MaskedTextBox)ActiveControl).Select(tmp_nSelectionStart, 0);
								}));
							}
							else if (tmp_nSelectionStart >= 0 && tmp_nSelectionStart <= 10)
							{
								BeginInvoke(new MethodInvoker(delegate()
								{
									// Without a selection, the caret jumps to the next segment
									// start. That is 2 in bWareki mode if the caret is before 2,
									// otherwise 5, then 8, then the end at 10. Example: caret 3
									// goes to 5; caret 8 goes to 10.
									if (ADX8Dlg.bWareki && tmp_nSelectionStart < 2)
									{
										((MaskedTextBox)ActiveControl).SelectionStart = 2;
									}
									else if (tmp_nSelectionStart < 5)
									{
										((MaskedTextBox)ActiveControl).SelectionStart = 5;
									}
									else if (tmp_nSelectionStart < 8)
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
					}
					else if (ActiveControl is ComboBox && !bDropdown && ModifierKeys == Keys.None)
					{
						// Down in a closed combo box moves Combo2 to imText3 and Combo0 to Combo1.
						// From Combo1 the key reaches the combo itself.
						if (Combo2.Focused)
						{
							e.SuppressKeyPress = true;
							imText3.Focus();
						}
						if (Combo0.Focused)
						{
							e.SuppressKeyPress = true;
							Combo1.Focus();
						}
						break;
					}
					else if (ActiveControl is CurrencyTextBox)
					{
						// Alt+Down in a currency box opens the calculator. The key is swallowed
						// either way, and because there is no break, the grid also moves down
						// unless Ctrl is held.
						if (ModifierKeys == Keys.Alt)
						{
							OpenCalculator();
						}
						e.SuppressKeyPress = true;
					}
					else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt)
					{
						// If the sub text box was the last focused field, Alt+Down shows it and
						// its panel again and gives it focus.
						txtMaxByteLengthSubTextBox.Visible = true;
						paneMaxLengthSubTextBox.Visible = true;
						txtMaxByteLengthSubTextBox.Focus();
					}
					else if (txtMaxByteLengthSubTextBox.Focused)
					{
						if (ModifierKeys == Keys.None)
						{
							// Plain Down in the sub text box collapses the selection to its end.
							txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
						}
						else if (e.Alt)
						{
							// Alt+Down hands focus back the same way Alt+Up does.
							Controls.Find(strLastFocusControl, true).First().Focus();
							if (bMaxByteLengthTextBoxIsChange)
							{
								((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
							}
							else
							{
								((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
							}
							break;
						}
					}
					else if (ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
					{
						// Plain Down from a byte-length text box: with bR60301Format, imText0 goes
						// to imText1 and imText4 goes to cTxtMoney. Without it, imText0 goes to
						// cTxtMoney. Any other field swallows the key and keeps focus.
						if (bR60301Format)
						{
							if (imText0.Focused)
							{
								imText1.Focus();
							}
							else if (imText4.Focused)
							{
								cTxtMoney.Focus();
							}
							else
							{
								e.SuppressKeyPress = true;
							}
						}
						else if (imText0.Focused)
						{
							cTxtMoney.Focus();
						}
						else
						{
							e.SuppressKeyPress = true;
						}
						break;
					}
				}
				// As with Up, Ctrl+Down never moves the grid row.
				if (!e.Control)
				{
					GridRowMoveDown();
				}
				break;
			// Tab and Shift+Tab always move the grid row, whether or not the input frame is shown,
			// and the key is not suppressed.
			case Keys.Tab:
				if (e.Shift)
				{
					GridRowMoveUp();
				}
				else
				{
					GridRowMoveDown();
				}
				break;
			case Keys.Left:
				if (pnInputFrame.Visible)
				{
					if (ActiveControl is MaskedTextBox)
					{
						if (ModifierKeys == Keys.None)
						{
							// Plain Left with a segment selected selects the segment before it,
							// wrapping from the first segment to the last. The ranges are (0,4),
							// (5,2), (8,2) normally and (0,1), (2,2), (5,2), (8,2) in bWareki
							// mode.
							if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
							{
								// Example: with the month selected (start 5), Left selects (0,4)
								// normally or (2,2) in bWareki mode. A selection at start 0 wraps
								// to the day at (8,2). A selection at start 2 moves only in
								// bWareki mode.
								switch (((MaskedTextBox)ActiveControl).SelectionStart)
								{
								case 0:
									BeginInvoke(new MethodInvoker(delegate()
									{
										((MaskedTextBox)ActiveControl).Focus();
										((MaskedTextBox)ActiveControl).Select(8, 2);
									}));
									break;
								case 2:
									if (ADX8Dlg.bWareki)
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(0, 1);
										}));
									}
									break;
								case 5:
									if (ADX8Dlg.bWareki)
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(2, 2);
										}));
									}
									else
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(0, 4);
										}));
									}
									break;
								case 8:
									BeginInvoke(new MethodInvoker(delegate()
									{
										((MaskedTextBox)ActiveControl).Focus();
										((MaskedTextBox)ActiveControl).Select(5, 2);
									}));
									break;
								}
							}
						}
						else if (ModifierKeys == Keys.Control)
						{
							// Ctrl+Left works like Ctrl+Up: it collapses to the selection start,
							// or jumps back to the previous segment start.
							int tmp_nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								BeginInvoke(new MethodInvoker(delegate()
								{
									((MaskedTextBox)ActiveControl).Select(tmp_nSelectionStart, 0);
								}));
							}
							else if (tmp_nSelectionStart >= 0 && tmp_nSelectionStart <= 10)
							{
								BeginInvoke(new MethodInvoker(delegate()
								{
									if (tmp_nSelectionStart > 8)
									{
										((MaskedTextBox)ActiveControl).Select(8, 0);
									}
									else if (tmp_nSelectionStart > 5)
									{
										((MaskedTextBox)ActiveControl).Select(5, 0);
									}
									else if (ADX8Dlg.bWareki && tmp_nSelectionStart > 2 && tmp_nSelectionStart <= 5)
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
					}
					// Plain Left among the combo boxes moves Combo0 to imText3, Combo1 to Combo2
					// and Combo2 to imMask1, and is swallowed.
					if (ActiveControl is ComboBox && ModifierKeys == Keys.None)
					{
						e.SuppressKeyPress = true;
						if (Combo2.Focused)
						{
							imMask1.Focus();
							break;
						}
						else if (Combo1.Focused)
						{
							Combo2.Focus();
							break;
						}
						else if (Combo0.Focused)
						{
							imText3.Focus();
							break;
						}
					}
					// Plain Left moves to the previous field only when the caret is at position 0.
					// With the caret elsewhere, the text box moves the caret as usual.
					if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0 && ModifierKeys == Keys.None)
					{
						// With bR60301Format, imText0 goes to imText4 and imText4 goes to Combo0.
						// Without it, imText0 goes straight to Combo0. The rest step back: imText3
						// to imText2, imText2 to imText1, imText1 to cTxtMoney and cTxtMoney to
						// Combo1.
						if (bR60301Format)
						{
							if (imText0.Focused)
							{
								imText4.Focus();
								break;
							}
							else if (imText4.Focused)
							{
								Combo0.Focus();
								break;
							}
						}
						else if (imText0.Focused)
						{
							Combo0.Focus();
							break;
						}
						if (imText3.Focused)
						{
							imText2.Focus();
							break;
						}
						else if (imText2.Focused)
						{
							imText1.Focus();
							break;
						}
						else if (imText1.Focused)
						{
							cTxtMoney.Focus();
							break;
						}
						else if (cTxtMoney.Focused)
						{
							Combo1.Focus();
							break;
						}
					}
				}
				// Any Left not consumed above, including every Left with the input frame hidden,
				// moves the grid row up.
				GridRowMoveUp();
				break;
			case Keys.Right:
				if (pnInputFrame.Visible)
				{
					if (ActiveControl is MaskedTextBox)
					{
						if (ModifierKeys == Keys.None)
						{
							if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
							{
								// Plain Right with a segment selected selects the next one,
								// wrapping from the day back to the first segment. A selection at
								// start 2 moves only in bWareki mode. Example: the year at (0,4)
								// normally moves to the month at (5,2).
								switch (((MaskedTextBox)ActiveControl).SelectionStart)
								{
								case 0:
									if (ADX8Dlg.bWareki)
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(2, 2);
										}));
									}
									else
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(5, 2);
										}));
									}
									break;
								case 2:
									if (ADX8Dlg.bWareki)
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(5, 2);
										}));
									}
									break;
								case 5:
									BeginInvoke(new MethodInvoker(delegate()
									{
										((MaskedTextBox)ActiveControl).Focus();
										((MaskedTextBox)ActiveControl).Select(8, 2);
									}));
									break;
								case 8:
									if (ADX8Dlg.bWareki)
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(0, 1);
										}));
									}
									else
									{
										BeginInvoke(new MethodInvoker(delegate()
										{
											((MaskedTextBox)ActiveControl).Focus();
											((MaskedTextBox)ActiveControl).Select(0, 4);
										}));
									}
									break;
								}
							}
						}
						else if (ModifierKeys == Keys.Control)
						{
							// Ctrl+Right works like Ctrl+Down: it collapses to the selection end,
							// or jumps to the next segment start.
							int tmp_nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								tmp_nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
								BeginInvoke(new MethodInvoker(delegate()
								{
									((MaskedTextBox)ActiveControl).Select(tmp_nSelectionStart, 0);
								}));
							}
							else if (tmp_nSelectionStart >= 0 && tmp_nSelectionStart <= 10)
							{
								BeginInvoke(new MethodInvoker(delegate()
								{
									if (ADX8Dlg.bWareki && tmp_nSelectionStart < 2)
									{
										((MaskedTextBox)ActiveControl).SelectionStart = 2;
									}
									else if (tmp_nSelectionStart < 5)
									{
										((MaskedTextBox)ActiveControl).SelectionStart = 5;
									}
									else if (tmp_nSelectionStart < 8)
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
						// Every Right in the date mask stops here, so it never moves the grid row.
						break;
					}
					else if (ActiveControl is ComboBox && ModifierKeys == Keys.None)
					{
						// Plain Right among the combos moves Combo0 to imText4 or imText0 (chosen
						// by bR60301Format), Combo1 to cTxtMoney and Combo2 to Combo1.
						e.SuppressKeyPress = true;
						if (Combo0.Focused)
						{
							if (bR60301Format)
							{
								imText4.Focus();
							}
							else
							{
								imText0.Focus();
							}
							break;
						}
						else if (Combo1.Focused)
						{
							cTxtMoney.Focus();
							break;
						}
						else if (Combo2.Focused)
						{
							Combo1.Focus();
							break;
						}
					}
					else if (ActiveControl is TextBox && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length) && ModifierKeys == Keys.None)
					{
						// Plain Right moves to the next field only when the whole text is selected
						// or the caret is at the end. imText4 goes to imText0 with bR60301Format;
						// imText0 goes to imMask0 without it. Then cTxtMoney goes to imText1,
						// imText1 to imText2, imText2 to imText3 and imText3 to Combo0.
						if (bR60301Format)
						{
							if (imText4.Focused)
							{
								imText0.Focus();
								break;
							}
						}
						else if (imText0.Focused)
						{
							imMask0.Focus();
							break;
						}
						if (cTxtMoney.Focused)
						{
							imText1.Focus();
							break;
						}
						else if (imText1.Focused)
						{
							imText2.Focus();
							break;
						}
						else if (imText2.Focused)
						{
							imText3.Focus();
							break;
						}
						else if (imText3.Focused)
						{
							Combo0.Focus();
							break;
						}
					}
				}
				// Any Right not consumed above moves the grid row down.
				GridRowMoveDown();
				break;
			// F1 to F9, F11 and F12 go straight to their OnTWNDF handlers.
			case Keys.F1:
				OnTWNDF1();
				break;
			case Keys.F2:
				OnTWNDF2();
				break;
			case Keys.F3:
				OnTWNDF3();
				break;
			case Keys.F4:
				OnTWNDF4();
				break;
			case Keys.F5:
				OnTWNDF5();
				break;
			case Keys.F6:
				OnTWNDF6();
				break;
			case Keys.F7:
				OnTWNDF7();
				break;
			case Keys.F8:
				OnTWNDF8();
				break;
			case Keys.F9:
				OnTWNDF9();
				break;
			case Keys.F10:
				// F10 chooses between Common.SetInputMode and Common.SetDispMode according to
				// whether pnInputFrame is shown, and the key is swallowed.
				if (pnInputFrame.Visible)
				{
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
				}
				else
				{
					Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
				}
				e.SuppressKeyPress = true;
				break;
			case Keys.F11:
				OnTWNDF11();
				break;
			case Keys.F12:
				OnTWNDF12();
				break;
			case Keys.Escape:
				// Escape closes the form only when the input function bar is hidden and F3 is
				// enabled.
				if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
				{
					Close();
				}
				// In input mode with no combo dropped down, Escape sets bEscFrameInput and clicks
				// the F11 input button. An open drop-down stops this branch.
				if (pnFunctionBarInput.Visible && !Combo1.DroppedDown && !Combo2.DroppedDown && !Combo0.DroppedDown)
				{
					bEscFrameInput = true;
					btnF11Input.PerformClick();
				}
				// In display mode, Escape cancels a pending copy or move. It clears bCopyOrMove,
				// stops Dotimer, unmasks the bar for whichever of F5 or F6 reads "貼り付け", and
				// resets the grid background.
				if (pnFunctionBarDisp.Visible)
				{
					bCopyOrMove = false;
					Dotimer.Stop();
					Dotimer.Enabled = false;
					if (btnF5Disp.Text == "貼り付け")
					{
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
					}
					if (btnF6Disp.Text == "貼り付け")
					{
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
					}
					Common.SetGridBackground(grdTWND, 2);
				}
				break;
			case Keys.Return:
				// With the grid enabled, Enter acts on the current row, and the key is swallowed.
				// The row index is halved to compare with the item count in lstData.
				if (grdTWND.Enabled)
				{
					e.SuppressKeyPress = true;
					// Example: with 3 items in lstData, row 6 or 7 gives 3, which equals Count, so
					// OnTWNDF3 runs. Row 4 gives 2, so OnTWNDF2 runs.
					int tmp = grdTWND.CurrentRow.Index / 2;
					if (tmp == lstData.Count)
					{
						OnTWNDF3();
					}
					else
					{
						OnTWNDF2();
					}
				}
				else if (pnInputFrame.Visible)
				{
					// In the input frame, Enter first calls Common.SetInputMode, then decides what
					// to do from the key data and the focused control.
					Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					// The combined flags equal Keys.Return plus Keys.Shift, so this branch handles
					// Shift+Enter.
					if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
					{
						// From the sub text box, focus returns to the last field and the caret is
						// placed at the sub box's caret position. The control named in
						// strFocusBeforeLastFocusControl must be a MaxByteLengthTextBox, or the
						// cast throws.
						if (txtMaxByteLengthSubTextBox.Focused)
						{
							Controls.Find(strLastFocusControl, true).First().Focus();
							((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
						}
						else if (ActiveControl.Name.Equals(imText3.Name))
						{
							// Shift+Enter on imText3 runs OnTWNDF12. Elsewhere, focus moves to the
							// previous control in tab order.
							OnTWNDF12();
						}
						else
						{
							Control next = (Control)sender;
							next.SelectNextControl(ActiveControl, false, true, true, true);
							next.Focus();
						}
					}
					else if (monthCalendar.Visible)
					{
						// With the calendar open, Enter accepts the date through
						// monthCalendar_DateSelected, which receives null event args.
						monthCalendar_DateSelected(monthCalendar, null);
					}
					else if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
					{
						// When a combo's last item is selected, Enter opens Common.ShowN020Dialog
						// for that combo with the function bar masked, then moves focus forward.
						// Combo0 is checked before Combo2 and Combo1, so only the first match
						// runs.
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
						if (bR60301Format)
						{
							Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
						}
						else
						{
							Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
						}
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
						SelectNextControl(ActiveControl, true, true, true, true);
					}
					else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
					{
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
						if (bR60301Format)
						{
							Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
						}
						else
						{
							Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
						}
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
						SelectNextControl(ActiveControl, true, true, true, true);
					}
					else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
					{
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
						if (bR60301Format)
						{
							Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strLastCbxBranchData, 16);
						}
						else
						{
							Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strLastCbxBranchData, 16);
						}
						SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
						SelectNextControl(ActiveControl, true, true, true, true);
					}
					else
					{
                        // A plain Enter otherwise moves to the next field. Without bR60301Format,
                        // Combo0 jumps straight to imText0. If moving forward lands on Combo0,
                        // OnTWNDF12 runs.
                        if (!bR60301Format)
                        {
                            if (Combo0.Focused)
                            {
                                imText0.Focus();
                            }
                            else
                            {
                                var next = (Control) GetNextControl(ActiveControl, true);
                                next.Focus();
                                if (Combo0.Focused)
                                {
                                    OnTWNDF12();
                                }
                            }
                        }
                        else
                        {
                            var next = (Control) GetNextControl(ActiveControl, true);
                            next.Focus();
                            if (Combo0.Focused)
                            {
                                OnTWNDF12();
                            }
                        }
					}
				}
				break;
			case Keys.Delete:
				// Delete in a date mask blanks characters in this handler instead of letting the
				// mask delete them. In other controls, Delete is the F4 action.
				if (ActiveControl is MaskedTextBox)
				{
					var intUseSelectStartIdxTmp = 0;
					var intUseSeletedLength = 0;
					// Alt+Delete is swallowed with no change.
					if (ModifierKeys == Keys.Alt)
					{
						e.SuppressKeyPress = true;
						break;
					}
					else if (ModifierKeys == Keys.Shift)
					{
						// Shift+Delete first copies the selected text to the clipboard, then
						// deletes like a plain Delete.
						if (!string.IsNullOrEmpty(((MaskedTextBox)ActiveControl).SelectedText))
						{
							Clipboard.SetText(((MaskedTextBox)ActiveControl).SelectedText);
						}
					}
					// The start index is the selection start.
					intUseSelectStartIdxTmp = e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
					// The length is the selection length, or 1 when nothing is selected.
					intUseSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;
					// If the caret or a single selected character sits on a separator, before 0 or
					// past the end, the code only places the caret (clamped to 0), marks the text
					// as changed and swallows the key. IndexOf finds the first "/" and LastIndexOf
					// the second. Example: with separators at 4 and 7, caret 4 and no selection
					// blanks nothing.
					if ((intUseSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || intUseSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || intUseSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/") || intUseSelectStartIdxTmp < 0
					    || ((MaskedTextBox)ActiveControl).Text.Length <= intUseSelectStartIdxTmp) && ((MaskedTextBox)ActiveControl).SelectionLength <= 1)
					{
						if (intUseSelectStartIdxTmp < 0)
						{
							intUseSelectStartIdxTmp = 0;
						}
						((MaskedTextBox)ActiveControl).SelectionStart = intUseSelectStartIdxTmp;
						bTextChange = true;
						e.SuppressKeyPress = true;
						break;
					}
					// Otherwise the characters in range are overwritten with spaces, skipping "."
					// and "/", so the separators and the text length stay fixed.
					if (((MaskedTextBox)ActiveControl).Text.Length > intUseSelectStartIdxTmp)
					{
						var strTextTmp = ((MaskedTextBox)ActiveControl).Text;
						var sbTmp = new System.Text.StringBuilder(strTextTmp);
						var intAddIdx = intUseSelectStartIdxTmp;
						// Ctrl+Delete with no selection blanks two characters. Outside bWareki
						// mode, a start below 2 is widened to the end of the four-digit year.
						// Example: start 0 gives 2 + 2 = 4 (positions 0–3); start 1 gives 3
						// (positions 1–3).
						if ((ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
						{
							intUseSeletedLength = 2;
							if (!ADX8Dlg.bWareki && intUseSelectStartIdxTmp < 2)
							{
								intUseSeletedLength += (2 - intUseSelectStartIdxTmp);
							}
						}
						for (int intTmp = 0; intTmp < intUseSeletedLength; intTmp++)
						{
							if (intAddIdx >= 0 && intAddIdx < sbTmp.Length && sbTmp[intAddIdx] != '.' && sbTmp[intAddIdx] != '/')
							{
								sbTmp[intAddIdx] = ' ';
							}
							intAddIdx++;
						}
						((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sbTmp.ToString());
						((MaskedTextBox)ActiveControl).Select(intUseSelectStartIdxTmp, 0);
						// The result passes through EditDateMaskCharacter before it is shown, and
						// the caret returns to the start index. bTextChange is set so the Ctrl+Z
						// toggle becomes active.
						bTextChange = true;
						e.SuppressKeyPress = true;
					}
					else
					{ }
				}
				else
				{
					// Delete outside the date mask runs the F4 action.
					OnTWNDF4();
				}
				break;
			case Keys.Back:
				if (ActiveControl is MaskedTextBox)
				{
					if (ModifierKeys == Keys.Alt)
					{
						e.SuppressKeyPress = true;
						break;
					}
					// When the whole text is selected, Backspace clears it, and the key is not
					// swallowed.
					if (((MaskedTextBox)ActiveControl).SelectionLength == ((MaskedTextBox)ActiveControl).TextLength)
					{
						((MaskedTextBox)ActiveControl).Text = string.Empty;
						bTextChange = true;
						break;
					}
					int intSelectStartIdxTmp = 0;
					int intSeletedLength = 0;
					// With no selection, the start is one left of the caret, so the character
					// before the caret is removed. The length is the selection length, or 1.
					intSelectStartIdxTmp = e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
					intSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;
					// A start before 0 or past the end, with at most one character selected, only
					// places the caret (0 at minimum) and swallows the key.
					if ((intSelectStartIdxTmp < 0 || ((MaskedTextBox)ActiveControl).Text.Length <= intSelectStartIdxTmp) && !(((MaskedTextBox)ActiveControl).SelectionLength > 1))
					{
						if (intSelectStartIdxTmp < 0)
						{
							intSelectStartIdxTmp = 0;
						}
						((MaskedTextBox)ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? intSelectStartIdxTmp : intSelectStartIdxTmp + intSeletedLength;
						bTextChange = true;
						e.SuppressKeyPress = true;
						break;
					}
					// If the start lands on a separator with no selection, it steps back one more,
					// to the digit before the separator. With one character selected, the
					// selection is dropped, and Ctrl steps back one more. Example: caret 8 with
					// "/" at 7 gives start 7, then 6.
					if (intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/")) //「/」の前にいる
					{
						if (((MaskedTextBox)ActiveControl).SelectionLength == 0)
						{
							intSelectStartIdxTmp = intSelectStartIdxTmp - 1;
						}
						if (((MaskedTextBox)ActiveControl).SelectionLength == 1)
						{
							//一文字消しているとき
							((MaskedTextBox)ActiveControl).SelectionLength = 0;
							if (ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control))
							{
								intSelectStartIdxTmp--;
							}
						}
					}
					//後ろから削除を行う
					if ((ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control))
					    && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
					{
						// Ctrl or Shift with Backspace and no selection removes a whole part.
						// Outside bWareki mode, a start of 4 or less blanks everything from 0
						// through the start. Example: caret 3 gives start 2 and length 3.
						if (!ADX8Dlg.bWareki && intSelectStartIdxTmp <= 4)
						{
							intSeletedLength = intSelectStartIdxTmp + 1;
							intSelectStartIdxTmp = 0;
						}
						else
						{
							// Otherwise two characters ending at the start are blanked. If
							// stepping back lands on a separator, the range shrinks to the one
							// character after it. Example: with separators at 4 and 7, caret 7
							// gives start 6, then start 5 with length 2, which blanks positions
							// 5–6.
							intSeletedLength = 2;
							if (intSelectStartIdxTmp > 0)
							{
								intSelectStartIdxTmp--;
							}
							if(intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || intSelectStartIdxTmp == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/")) //「/」の前にいる
							{
								intSelectStartIdxTmp++;
								intSeletedLength--;
							}
						}
					}
					// Blanking works as in Delete: spaces replace digits, separators stay,
					// EditDateMaskCharacter rewrites the text and the caret goes to the start.
					if (((MaskedTextBox)ActiveControl).Text.Length > intSelectStartIdxTmp)
					{
						var strTextTmp = ((MaskedTextBox)ActiveControl).Text;
						var sbTmp = new System.Text.StringBuilder(strTextTmp);
						for (int i = intSelectStartIdxTmp, j = 0; j < intSeletedLength; j++)
						{
							if (i >= 0 && i < sbTmp.Length && sbTmp[i] != '.' && sbTmp[i] != '/')
							{
								sbTmp[i] = ' ';
							}
							i++;
						}
						((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sbTmp.ToString());
						((MaskedTextBox)ActiveControl).Select(intSelectStartIdxTmp, 0);
						bTextChange = true;
						e.SuppressKeyPress = true;
					}
					else
					{ }
				}
				else
				{ }
				break;
			case Keys.H:
				// Ctrl+H in the date mask is swallowed and sent again as a Backspace key through
				// SendKeys.
				if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
				{
					e.SuppressKeyPress = true;
					SendKeys.Send("{BACKSPACE}");
				}
				break;
			case Keys.C:
				// Ctrl+C in display mode clicks F5 when it reads "コピー" (copy). In the date mask,
				// the selected text, if any, goes to the clipboard and the key is swallowed.
				if (e.Control)
				{
					if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
					{
						btnF5Disp.PerformClick();
					}
					if (ActiveControl is MaskedTextBox)
					{
						e.SuppressKeyPress = true;
						string tmp = ((MaskedTextBox)ActiveControl).SelectedText;
						if (!string.IsNullOrEmpty(tmp))
						{
							Clipboard.SetText(tmp);
						}
					}
					else
					{ }
				}
				else
				{ }
				break;
			case Keys.X:
				if (e.Control)
				{
					// Ctrl+X clicks F6 when it reads "移動" (move). In the date mask it copies the
					// selection, then sends a Delete key so the selection is blanked.
					if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
					{
						btnF6Disp.PerformClick();
					}
					if (ActiveControl is MaskedTextBox)
					{
						e.SuppressKeyPress = true;
						string tmp = ((MaskedTextBox)ActiveControl).SelectedText;
						if (!string.IsNullOrEmpty(tmp))
						{
							Clipboard.SetText(tmp);
						}
						SendKeys.Send("{DEL}");
					}
					else
					{ }
				}
				else
				{ }
				break;
			case Keys.V:
				// Ctrl+V in display mode clicks F5 or F6, whichever reads "貼り付け". F5 is checked
				// first.
				if (e.Control && pnFunctionBarDisp.Visible)
				{
					if (btnF5Disp.Text == "貼り付け")
					{
						btnF5Disp.PerformClick();
					}
					else if (btnF6Disp.Text == "貼り付け")
					{
						btnF6Disp.PerformClick();
					}
					else
					{ }
				}
				else
				{ }
				break;
			// Digit keys from either the top row or the number pad are passed on as the NumPad
			// code. Common.SetComboSelectedByKeyCode therefore sees one code per digit for
			// whichever combo has focus.
			case Keys.D0:
			case Keys.NumPad0:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
				}
				break;
			case Keys.D1:
			case Keys.NumPad1:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
				}
				break;
			case Keys.D2:
			case Keys.NumPad2:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
				}
				break;
			case Keys.D3:
			case Keys.NumPad3:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
				}
				break;
			case Keys.D4:
			case Keys.NumPad4:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
				}
				break;
			case Keys.D5:
			case Keys.NumPad5:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
				}
				break;
			case Keys.D6:
			case Keys.NumPad6:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
				}
				break;
			case Keys.D7:
			case Keys.NumPad7:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
				}
				break;
			case Keys.D8:
			case Keys.NumPad8:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
				}
				break;
			case Keys.D9:
			case Keys.NumPad9:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
				}
				break;
			// The A key is passed to the same helper for the focused combo.
			case Keys.A:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.A, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
				}
				break;
			// The decimal key is handled the same way as the digits.
			case Keys.Decimal:
				if (Combo0.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
				}
				if (Combo2.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo2);
				}
				if (Combo1.Focused)
				{
					Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
				}
				break;
			case Keys.Insert:
				// Insert always runs the F7 action. Ctrl+Insert also copies the date mask's
				// selection.
				OnTWNDF7();
				if (e.Control)
				{
					if (ActiveControl is MaskedTextBox)
					{
						e.SuppressKeyPress = true;
						string tmp = ((MaskedTextBox)ActiveControl).SelectedText;
						if (!string.IsNullOrEmpty(tmp))
						{
							Clipboard.SetText(tmp);
						}
					}
					else
					{ }
				}
				else
				{ }
				break;
			case Keys.Home:
				// Home is left to the sub text box when it has focus.
				if (txtMaxByteLengthSubTextBox.Focused)
				{
					break;
				}
				// In input mode, Ctrl+Home focuses Combo0. In display mode with grdInputControls
				// hidden, it selects grid row 0 by setting nGrdRowIdx and calling
				// grdTWND_SelectionChanged directly with null args.
				if (e.Control)
				{
					if (pnFunctionBarInput.Visible)
					{
						if (Combo2.Focused || Combo1.Focused || Combo0.Focused)
						{
							// Focus is also pulled back to Combo0 when a combo already has it.
							e.SuppressKeyPress = true; // コンボボックスに選択列/├引数データが変わってしまう問題を回避する
						}
						Combo0.Focus();
					}
					else
					{
						if (grdInputControls.Visible == false)
						{
							nGrdRowIdx = 0;
							grdTWND.ClearSelection();
							grdTWND_SelectionChanged(grdTWND, null);
						}
					}
				}
				break;
			case Keys.End:
				// End is left to the sub text box when it has focus.
				if (txtMaxByteLengthSubTextBox.Focused)
				{
					break;
				}
				if (e.Control)
				{
					if (pnFunctionBarInput.Visible)
					{
						if (Combo2.Focused || Combo1.Focused || Combo0.Focused)
						{
							e.SuppressKeyPress = true; // コンボボックスに選択列/├引数データが変わってしまう問題を回避する
						}
						imText3.Focus();
					}
					else
					{
						if (grdInputControls.Visible == false)
						{
							// Ctrl+End selects the last grid row, RowCount - 1, the same way. In
							// input mode it focuses imText3 instead.
							nGrdRowIdx = grdTWND.RowCount - 1;
							grdTWND.ClearSelection();
							grdTWND_SelectionChanged(grdTWND, null);
						}
					}
				}
				break;
			case Keys.Space:
				// Space toggles the drop-down of the focused combo.
				if (Combo2.Focused)
				{
					if (!Combo2.DroppedDown)
					{
						Combo2.DroppedDown = true;
					}
					else
					{
						Combo2.DroppedDown = false;
					}
				}
				if (Combo1.Focused)
				{
					if (!Combo1.DroppedDown)
					{
						Combo1.DroppedDown = true;
					}
					else
					{
						Combo1.DroppedDown = false;
					}
				}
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
				// A plain Space in the date mask opens the calendar panel at the field's left
				// edge, preset to the field's date.
				if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
				{
					pnMonthCalendar.Visible = true;
					//カレンダープルダウン入力
					var maskedTextTmp = ActiveControl.Text;
					pnMonthCalendar.Left = ActiveControl.Left;
					// The first three values from Common.GetDateValue are passed to the DateTime
					// constructor as year, month and day, using GregorianCalendar.
					List<int> intYearMonthDay = Common.GetDateValue(ActiveControl.Text);
					monthCalendar.SetDate(new DateTime(intYearMonthDay[0], intYearMonthDay[1], intYearMonthDay[2],	 new GregorianCalendar()));
					// The text saved before SetDate is written back, so the field keeps what it
					// showed before the calendar opened.
					ActiveControl.Text = maskedTextTmp;
					// The panel is raised above the input frame by its own height, then moved down
					// by the height of grdInputControls.
					pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height;
					monthCalendar.Focus();
				}
				else
				{
					// Space on the calendar itself is swallowed.
					if (ActiveControl is MonthCalendar)
					{
						e.SuppressKeyPress = true;
					}
				}
				break;
			}
		}
	}
}
