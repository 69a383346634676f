/*
 * Handles the keyboard for the F20T breakdown screen and keeps the grid, the input controls and
 * the function bar in step. The grid's logical row lives in nGrdRowIdx, not in the grid itself:
 * key handlers set it and then call grdTWND_SelectionChanged, which clamps and selects that row
 * and re-masks the function bar. DataToView fills the grid from lstData and adds one trailing
 * blank row whose index equals lstData.Count; that row means "new entry" to the Return key and to
 * closing. Copy and move state is shared through bCopyOrMove, the Dotimer blink and the F5/F6
 * button captions. FormClosing can save pending input through F20T_BLL, then reloads lstData and
 * writes window state back to ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using AccOpt8BLL;
using AccOpt8DAL;

using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
	public partial class F20TWND : Form
	{
		/// <summary>
		/// Runs for every key press on the form. Shift mode and Alt+F4 are checked first, then a
		/// single switch on KeyCode. A break inside a nested if leaves the whole switch, so later
		/// fallback calls such as GridRowMoveUp are skipped.
		/// </summary>
		private void TWND_KeyDown(object sender, KeyEventArgs e)
		{
            // シフトモード
            if (e.Shift == true)
            {
                // Shift mode is not entered while the sub text box has focus, or while a paste or
                // revert caption is pending on F5, F6 or F11. That keeps the shift function bar
                // from hiding a pending action.
                if(txtMaxByteLengthSubTextBox.Focused == false)
                {
                    if(btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                    {
                        Common.SetShiftMode
                            (
                            this.pnInputFrame,
                            this.pnFunctionBarInput,
                            this.pnFunctionBarDisp,
                            this.pnFunctionBarShift,
                            this.btnF5Shift
                            );
                    }
                }
            }

            // alt + F4 は、画面を閉じる
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // The return stops Alt+F4 from also reaching the F4 case below, which would call
                // OnTWNDF4.
                this.Close();
                return;
            }

			switch (e.KeyCode)
			{
				// Shift+Tab moves up one grid row the same way the Up key does. Tab alone moves
				// down through GridRowMoveDown.
				case Keys.Tab:
					{
						// shift + tab で前列へ移動
						if (e.Shift)
						{
							if (grdTWND.Enabled == true)
							{
								// nGrdRowIdx is set to the row that is already current before
								// CurrentCell is assigned. If that assignment raises
								// SelectionChanged, the handler then reselects the same row rather
								// than a stale one.
								nGrdRowIdx = grdTWND.CurrentRow.Index;
								grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
								// Only the logical index moves; SetSelectedRow clamps it later.
								// Example: on row 0 this gives -1, and row 0 stays selected.
								nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
								grdTWND_SelectionChanged(grdTWND, null);
							}
						}
						else
						{
							GridRowMoveDown();
						}
						break;
					}

				// Without Ctrl, Up moves the grid row when data exists. The second block then
				// handles Up inside the input frame, independent of the first.
				case Keys.Up:
					{
						if (!e.Control)
						{
							if (grdTWND.Enabled == true && lstData.Count > 0)
							{
								nGrdRowIdx = grdTWND.CurrentRow.Index;
								grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
								nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                grdTWND_SelectionChanged(grdTWND, null);
							}
						}

						if (pnInputFrame.Enabled)
						{
							if (ActiveControl is CurrencyTextBox)
							{
								// Suppressing the key press keeps the arrow from reaching the
								// currency box.
								e.SuppressKeyPress = true;
							}
							else if (txtMaxByteLengthSubTextBox.Focused)
							{
								if (Control.ModifierKeys == Keys.None)
								{
									// Up with no modifiers collapses the selection to its start,
									// so the caret stays put instead of jumping lines.
									txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
								}
								else if (e.Alt)
								{
									if (txtMaxByteLengthSubTextBox.Visible == true)
									{
										// Alt+Up leaves the sub text box and returns focus to the
										// control named in strLastFocusControl. Controls.Find
										// searches child containers too, and indexing [0] requires
										// a control with that name.
										this.Controls.Find(strLastFocusControl, true)[0].Focus();

										// If the sub box changed the text, the caret goes to the
										// start; otherwise the whole text is selected.
										if (bMaxByteLengthTextBoxIsChange)
										{
											(this.Controls.Find(strLastFocusControl, true)[0] as MaxByteLengthTextBox).SelectionStart = 0;
										}
										else
										{
											(this.Controls.Find(strLastFocusControl, true)[0] as MaxByteLengthTextBox).SelectAll();
										}
									}
									else
									{
										//do nothing.
									}
								}
								else
								{
									//do nothing.
								}
							}
							else if (ActiveControl is MaxByteLengthTextBox)
							{
								// A plain Up is swallowed in byte-limited text boxes; Up with
								// modifiers passes through.
								if (Control.ModifierKeys == Keys.None)
								{
									e.SuppressKeyPress = true;
								}
								else
								{
									//do nothing.
								}
							}
							else
							{
								//do nothing.
							}
						}
						else
						{
							//do nothing.
						}

						break;
					}

				// Down mirrors Up with index + 1. Example: on the trailing blank row (index
				// lstData.Count) it gives Count + 1, and SetSelectedRow clamps that to the last
				// row. Unlike Up, this does not check that lstData has rows.
				case Keys.Down:
					{
						if (!e.Control)
						{
							if (grdTWND.Enabled == true)
							{
								nGrdRowIdx = grdTWND.CurrentRow.Index;
								grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
								nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                                grdTWND_SelectionChanged(grdTWND, null);
							}
						}

						if (pnInputFrame.Enabled)
						{
							if (ActiveControl is CurrencyTextBox)
							{
								// Alt+Down on a currency box opens the calculator. The key press
								// is suppressed whether or not Alt is held.
								if(Control.ModifierKeys == Keys.Alt)
                                {
									OpenCalculator();
								}
								e.SuppressKeyPress = true;
							}
							else if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
							{
								// Alt+Down, when the last focused control was the sub text box,
								// shows it and its panel again and focuses it.
								txtMaxByteLengthSubTextBox.Visible = true;
								paneMaxLengthSubTextBox.Visible = true;
								txtMaxByteLengthSubTextBox.Focus();
							}
							else if (txtMaxByteLengthSubTextBox.Focused)
							{
								if (Control.ModifierKeys == Keys.None)
								{
									// A plain Down collapses the selection to its end, leaving the
									// caret after the selected text.
									txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
								}
								else if (e.Alt)
								{
									this.Controls.Find(strLastFocusControl, true)[0].Focus();

									if (bMaxByteLengthTextBoxIsChange)
									{
										(this.Controls.Find(strLastFocusControl, true)[0] as MaxByteLengthTextBox).SelectionStart = 0;
									}
									else
									{
										(this.Controls.Find(strLastFocusControl, true)[0] as MaxByteLengthTextBox).SelectAll();
									}
								}
								else
								{
									// do nothing.
								}
							}
							else if (ActiveControl is MaxByteLengthTextBox)
							{
								if (Control.ModifierKeys == Keys.None)
								{
									e.SuppressKeyPress = true;
								}
								else
								{
									//do nothing.
								}
							}
							else
							{
								//do nothing.
							}
						}
						else
						{
							//do nothing.
						}

						break;
					}

				// Left cycles backward through the input fields, but only when the input frame is
				// visible, no modifier is held and the caret is at position 0. The order is
				// Combo0, cTxtMoney, imText2, imText1, then imText3 and imText0 in the R60301
				// layout or just imText0 otherwise, then back to Combo0.
				case Keys.Left:
					{
						if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
						{
							if (ActiveControl is ComboBox)
							{
								// The key is swallowed for any focused combo box so the arrow
								// cannot change its selection. Only Combo0 moves focus, wrapping
								// to cTxtMoney.
								e.SuppressKeyPress = true;
								if (Combo0.Focused)
								{
									this.cTxtMoney.Focus();
									break;
								}
							}

							if (ActiveControl is TextBox && (this.ActiveControl as TextBox).SelectionStart == 0)
							{
								if (cTxtMoney.Focused)
								{
									imText2.Focus();
									break;
								}
								if (imText2.Focused)
								{
									imText1.Focus();
									break;
								}
								// In the R60301 layout imText3 sits between imText1 and imText0,
								// so the chain has one more stop.
								if (bR60301Format)
                                {
									if (imText1.Focused)
									{
										imText3.Focus();
										break;
									}
									if (imText3.Focused)
									{
										imText0.Focus();
										break;
									}
								}
								else {
									if (imText1.Focused)
									{
										imText0.Focus();
										break;
									}
								}
								if (imText0.Focused)
								{
									Combo0.Focus();
									break;
								}
							}
						}

						// Reached when no focus move applied, for example when the caret is
						// mid-text or the input frame is hidden.
						GridRowMoveUp();
						break;
					}

				// Right is the reverse cycle of Left. Combo0 leads to imText0, then imText3 in the
				// R60301 layout, imText1, imText2, cTxtMoney and back to Combo0.
				case Keys.Right:
					{
						if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
						{
							if (ActiveControl is ComboBox)
							{
								e.SuppressKeyPress = true;
								if (Combo0.Focused)
								{
									this.imText0.Focus();
									break;
								}
							}

							// Moving on requires the caret to be at the end of the text, or the
							// whole text to be selected. Example: the text "ABC" with
							// SelectionStart 3 moves focus on.
							if (ActiveControl is TextBox && ((this.ActiveControl as TextBox).SelectionLength == (this.ActiveControl as TextBox).Text.Length || (this.ActiveControl as TextBox).SelectionStart == (this.ActiveControl as TextBox).Text.Length))
							{
								if (bR60301Format)
								{
									if (imText0.Focused)
									{
										imText3.Focus();
										break;
									}
									if (imText3.Focused)
									{
										imText1.Focus();
										break;
									}
								}
								else {
									if (imText0.Focused)
									{
										imText1.Focus();
										break;
									}
								}
								if (imText1.Focused)
								{
									imText2.Focus();
									break;
								}
								if (imText2.Focused)
								{
									cTxtMoney.Focus();
									break;
								}
								if (cTxtMoney.Focused)
								{
									Combo0.Focus();
									break;
								}

							}
						}
						// Falls back to a grid row move when focus was not moved.
						GridRowMoveDown();
						break;
					}

				case Keys.F1:
					{
						OnTWNDF1();
						break;
					}

				case Keys.F2:
					{
						OnTWNDF2();
						break;
					}

				case Keys.F3:
					{
						OnTWNDF3();
						break;
					}

				case Keys.F4:
					{
						OnTWNDF4();
						break;
					}

				case Keys.F5:
					{
						OnTWNDF5();
						break;
					}

				case Keys.F6:
					{
						OnTWNDF6();
						break;
					}

				case Keys.F7:
					{
						OnTWNDF7();
						break;
					}

				case Keys.F8:
					{
						OnTWNDF8();
						break;
					}

				case Keys.F9:
					{
						OnTWNDF9();
						break;
					}

				case Keys.F10:
					{
						if (pnInputFrame.Visible)
						{
							// If the input frame is visible this calls SetInputMode, otherwise
							// SetDispMode. The same eight controls are passed in both cases.
							Common.SetInputMode(
								pnInputFrame,
								pnFunctionBarInput,
								pnFunctionBarDisp,
								pnFunctionBarShift,
								pnMainFrame,
								grdTWND,
								lblF1,
								grbxTotalFrame);
						}
						else
						{
							Common.SetDispMode(
								pnInputFrame,
								pnFunctionBarInput,
								pnFunctionBarDisp,
								pnFunctionBarShift,
								pnMainFrame,
								grdTWND,
								lblF1,
								grbxTotalFrame);
						}
                        // Marks the F10 key press as handled so it goes no further.
                        e.SuppressKeyPress = true;
                        break;
					}

				case Keys.F11:
					{
						OnTWNDF11();
						break;
					}

				case Keys.F12:
					{
						OnTWNDF12();
						break;
					}

				// The three checks below are separate ifs, not else-ifs, so more than one can run
				// on the same Escape.
				case Keys.Escape:
					{
						//登録画面を抜ける処理
						if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
						{
							this.Close();
						}

						//登録画面を取り消す処理
						if (pnFunctionBarInput.Visible && Combo0.DroppedDown == false)
						{
							// The flag is set before the click so the F11 input handler can tell
							// that the revert came from Escape.
							bEscFrameInput = true;
							// Escape is ignored here while the Combo0 list is dropped down, so it
							// only closes the list.
							btnF11Input.PerformClick();
						}

						//コピー・移動状態を解除する処理
						if (pnFunctionBarDisp.Visible)
						{
                            // Cancels copy or move: clears the flag, stops the blink timer, and
                            // restores whichever mask matches the paste caption still shown.
                            this.bCopyOrMove = false;

							this.Dotimer.Stop();
							this.Dotimer.Enabled = false;

							if (btnF5Disp.Text == "貼り付け")
							{
								SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
							}
							if (btnF6Disp.Text == "貼り付け")
							{
								SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
							}

							// Resets the grid background so the row highlighted by the blink is no
							// longer colored.
							Common.SetGridBackground(this.grdTWND, 1);
						}

						break;
					}

				case Keys.Insert:
					{
						// Insert acts like the F7 display button, but only outside the input
						// frame.
						if (!pnInputFrame.Visible)
						{
							btnF7Disp.PerformClick();
						}
						break;
					}

				case Keys.Home:
					{
						// Home and End do nothing while the sub text box has focus.
						if (txtMaxByteLengthSubTextBox.Focused)
						{
							break;
						}

						if (e.Control)
						{
							// コントロール + Home で科目コンボ or 先頭行へ移動
							if (pnFunctionBarInput.Visible)
							{
								if (Combo0.Focused)
								{
									// Suppressed when Combo0 already has focus so Ctrl+Home does
									// not also move its selection.
									e.SuppressKeyPress = true;

								}

								Combo0.Focus();
							}
							else if (!grdInputControls.Visible)
							{
								// Outside input, Ctrl+Home selects row 0. ClearSelection runs
								// first so only the row chosen by SelectionChanged stays selected.
								nGrdRowIdx = 0;
								grdTWND.ClearSelection();
								grdTWND_SelectionChanged(grdTWND, null);
							}
						}
						break;
					}

				case Keys.End:
					{
						if (txtMaxByteLengthSubTextBox.Focused)
						{
							break;
						}

						if (e.Control)
						{
							// コントロール + End で金額 or 最終行へ移動
							if (pnFunctionBarInput.Visible)
							{
								if (Combo0.Focused)
								{
									e.SuppressKeyPress = true;
								}
								cTxtMoney.Focus();
							}
							else if (!grdInputControls.Visible)
							{
								// RowCount - 1 is the trailing blank row that DataToView adds, so
								// Ctrl+End lands on the new-entry row.
								nGrdRowIdx = grdTWND.RowCount - 1;
								grdTWND.ClearSelection();
								grdTWND_SelectionChanged(grdTWND, null);
							}
						}
						break;
					}

				case Keys.Space:
					{
						// スペースでコンボボックス開閉
						if (Combo0.Focused)
						{
							// Space toggles the Combo0 drop-down list open or shut.
							if (Combo0.DroppedDown == false)
							{
								Combo0.DroppedDown = true;
							}
							else
							{
								Combo0.DroppedDown = false;
							}
						}
						break;
					}

				case Keys.Return:
					{
						// Enter is always suppressed, so controls never get the key press
						// themselves.
						e.SuppressKeyPress = true;
						if (grdTWND.Enabled)
						{
							int nLastRowCount = grdTWND.CurrentRow.Index;
							// Row index equal to lstData.Count means the trailing blank row, so
							// OnTWNDF3 runs; any data row runs OnTWNDF2. Example: with 4 rows,
							// index 4 runs F3 and index 2 runs F2.
							if (nLastRowCount == lstData.Count())
							{
								OnTWNDF3();
							}
							else
							{
								OnTWNDF2();
							}
							InputControls_SizeChange();

						}
						else if (pnInputFrame.Visible)
						{
							Common.SetInputMode(
									pnInputFrame,
									pnFunctionBarInput,
									pnFunctionBarDisp,
									pnFunctionBarShift,
									pnMainFrame,
									grdTWND,
									lblF1,
									grbxTotalFrame);

							//弥生ライクの動作
							if (e.KeyData != (Keys.Return | Keys.Shift))
                            {
								// When Combo0's last item is selected, the N020 dialog opens. The
								// function bar is masked while it is shown and unmasked
								// afterwards, and focus then moves to the next control. The call
								// is the same in both layouts.
								if(Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
									this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
									if (bR60301Format) {
										Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
									}
									else {
										Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
									}
									this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
									this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    break;
								}
								Control c = (Control)sender;
								// Moves forward in tab order from the active control, wrapping at
								// the end.
								c.SelectNextControl(this.ActiveControl, true, true, true, true);
								c.Focus();
								//科目コンボで ", = * ^ ， 。 ．, " が押された時の考慮
								if (Combo0.Focused)
                                {
									// If focus is still on Combo0 after the move, OnTWNDF12 is
									// called instead.
									this.OnTWNDF12();
								}
							}
							else if (txtMaxByteLengthSubTextBox.Focused)
							{
								// Shift+Enter in the sub text box returns focus to the last
								// control. The caret is placed in the control named by
								// strFocusBeforeLastFocusControl at the sub box's caret position.
								this.Controls.Find(strLastFocusControl, true)[0].Focus();
								(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0] as MaxByteLengthTextBox).Select(txtMaxByteLengthSubTextBox.SelectionStart,0);
							}
							else
							{
								//金額ボックスから移動不要
								if (this.ActiveControl.Name.Equals(cTxtMoney.Name))
								{
									// Shift+Enter on the money box calls OnTWNDF12 rather than
									// moving focus. Any other control moves backward in tab order.
									this.OnTWNDF12();
								}
								else
								{
									Control c = (Control)sender;
									c.SelectNextControl(this.ActiveControl, false, true, true, true);
									c.Focus();
								}
							}
						}
						break;
					}

				case Keys.Delete:
					{
						// Delete does the same as F4.
						OnTWNDF4();
						break;
					}

				case Keys.C:
					{
						if (e.Control)
						{
							if (pnFunctionBarDisp.Visible)
							{
								// Ctrl+C clicks F5 only while its caption is the copy label. Once
								// the caption changes to paste, Ctrl+C has no effect.
								if (btnF5Disp.Text == "コピー")
								{
									btnF5Disp.PerformClick();
								}
							}
						}
						break;
					}

				case Keys.X:
					{
						if (e.Control)
						{
							if (pnFunctionBarDisp.Visible)
							{
								if (btnF6Disp.Text == "移動")
								{
									btnF6Disp.PerformClick();
								}
							}
						}
						break;
					}

				case Keys.V:
					{
						if (e.Control && pnFunctionBarDisp.Visible)
						{
							// Ctrl+V clicks whichever button shows the paste caption, checking F5
							// before F6.
							if (btnF5Disp.Text == "貼り付け")
							{
								btnF5Disp.PerformClick();
							}
							else if (btnF6Disp.Text == "貼り付け")
							{
								btnF6Disp.PerformClick();
							}
						}
						break;
					}
				case Keys.D0:
				case Keys.NumPad0:
					{
						if (Combo0.Focused)
						{
							// Top-row and keypad digits both pass the keypad code, so
							// Common.SetComboSelectedByKeyCode sees one code per digit. This only
							// happens while Combo0 has focus.
							Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
						}
						break;
					}

				case Keys.D1:
				case Keys.NumPad1:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
						}
						break;
					}

				case Keys.D2:
				case Keys.NumPad2:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
						}
						break;
					}

				case Keys.D3:
				case Keys.NumPad3:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
						}
						break;
					}

				case Keys.D4:
				case Keys.NumPad4:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
						}
						break;
					}

				case Keys.D5:
				case Keys.NumPad5:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
						}
						break;
					}

				case Keys.D6:
				case Keys.NumPad6:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
						}
						break;
					}

				case Keys.D7:
				case Keys.NumPad7:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
						}
						break;
					}

				case Keys.D8:
				case Keys.NumPad8:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
						}
						break;
					}

				case Keys.D9:
				case Keys.NumPad9:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
						}
						break;
					}

				case Keys.A:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
						}
						break;
					}

				case Keys.Decimal:
					{
						if (Combo0.Focused)
						{
							Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
						}

						break;
					}
			}
		}

		/// <summary>
		/// Each tick flips bDoTimer and swaps the copy or move source row between the normal and
		/// blink colors, which makes it flash. Nothing happens when no source row is set (-1) or
		/// when the source row is the current row.
		/// </summary>
		private void Dotimer_Tick(object sender, EventArgs e)
		{
			int nCurRow = grdTWND.CurrentRow.Index;
			if (nCopyOrMoveRow != -1 && nCurRow!= nCopyOrMoveRow)
			{
				if (bDoTimer == true)
				{
					bDoTimer = false;
					grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
				}
				else
				{
					bDoTimer = true;
					grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
				}
			}
		}

		/// <summary>
		/// Runs while the form closes. Setting e.Cancel keeps the form open, and ADX8Dlg.bClosed is
		/// set to true on each cancel path. The finally block runs even on those early returns.
		/// </summary>
		private void TWND_FormClosing(object sender, FormClosingEventArgs e)
		{
            try
            {
				ADX8Dlg.bClosedForm = true;
				ADX8Dlg.bClosed = false;
				if (pnInputFrame.Visible)
				{
					// Only shown while the input frame is open, to ask whether the breakdown being
					// entered should be saved.
					DialogResult question = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (question == DialogResult.Yes)
					{
						ADX8Dlg.bChangeTable = true;
						// The last combo item cannot be saved as a kind, so closing is cancelled
						// until another value is chosen.
						if(Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
							MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, 
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							e.Cancel = true;
							ADX8Dlg.bClosed = true;
							return;
                        }

						if (!CheckInputData())
						{
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
							return;
						}

						F20T udtNewData = GetTInputData();
						int nCurRow = nGrdRowIdx;

						// nGrdRowIdx equal to lstData.Count is the blank new row, so the data is
						// inserted with a line number from GetNewLineNo(0, row).
						if (nCurRow == lstData.Count)
						{
							udtNewData.F20T_LineNo = GetNewLineNo(0, nCurRow);
							F20T_BLL.InsertData(udtNewData);
						}
						else
						{
							// Editing through F2 keeps the row's existing line number and updates
							// by it.
							if (strLastFocusButton == btnF2Disp.Name)
							{
								udtNewData.F20T_LineNo = lstData[nCurRow].F20T_LineNo;
								F20T_BLL.UpdateByLineNo(udtNewData);
							}
							if (strLastFocusButton == btnF7Disp.Name)
							{
								// Inserting through F7 uses nNewPosIdx to pick the offset: 0 gives
								// -1 and 1 gives +1. Those offsets go to GetNewLineNo for the
								// current row.
								if (nNewPosIdx == 0)
								{
									udtNewData.F20T_LineNo = GetNewLineNo(-1, nCurRow);
								}
								else if (nNewPosIdx == 1)
								{
									udtNewData.F20T_LineNo = GetNewLineNo(+1, nCurRow);
								}
								F20T_BLL.InsertData(udtNewData);
							}
						}
					}
					else
					{
						ADX8Dlg.bChangeTable = false;
					}
				}
				else
				{
					// ID 20 keeps the in-memory list; any other ID reloads the rows of table F20T
					// from storage.
					if (ADX8Dlg.nUtiwakeID != 20)
					{
						// 新規の内訳は別途処理する。(上記ロジック)
						lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
					}

					ADX8Dlg.bChangeTable = (lstData.Count > 0 ? true : false);
					SortResetCheck();
				}

				if (ADX8Dlg.nUtiwakeID != 20)
				{
					// 新規の内訳は別途処理する。(上記ロジック)
					lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
				}

				// This assignment replaces the values set above, so bChangeTable finally shows
				// only whether any rows exist.
				ADX8Dlg.bChangeTable = (lstData.Count > 0 ? true : false);
				// Window position, size and state are stored so the next opening can restore them.
				ADX8Dlg.nN010Top = this.Top;
				ADX8Dlg.nN010Left = this.Left;
				ADX8Dlg.nN010Width = this.Width;
				ADX8Dlg.nN010Height = this.Height;
				ADX8Dlg.formWindowState = this.WindowState;
			}
			finally
            {
				// nUtiwakeID is used 1-based here. The record number becomes 1 when rows exist and
				// 0 otherwise, even when closing was cancelled.
				ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
			}
		}

		/// <summary>
		/// Clamps the index into the grid's rows and selects that row. Example: -1 becomes 0; 7
		/// with 5 rows becomes 4.
		/// </summary>
		private void SetSelectedRow(int nCurRow)
		{
			if (nCurRow < 0)
			{
				nCurRow = 0;
			}
			if (nCurRow >= grdTWND.RowCount)
			{
				nCurRow = grdTWND.RowCount - 1;
			}
			grdTWND.Rows[nCurRow].Selected = true;
		}

		/// <summary>
		/// Fills the grid from lstData with redraw suspended, and expects the grid to already hold
		/// at least lstData.Count rows. It then makes sure a trailing blank row exists for new
		/// entry.
		/// </summary>
		private void DataToView()
		{
			int nRow = 0;

			DGVEnhancer.SetDoubleBuffering(grdTWND, true);
			DGVEnhancer.SetRedraw(grdTWND, false);

			grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

			DGVEnhancer.BeginInit(grdTWND);
			grdTWND.AllowUserToAddRows = false;

			for (nRow = 0; nRow < lstData.Count; nRow++)
			{
				// Each row is six pixels taller than the system font height.
				grdTWND.Rows[nRow].Height = ADX8Dlg.objSysFont.Height + 6;

				// Column 0 shows the check image for rows flagged F20T_LastIndex and an empty text
				// cell otherwise.
				if (lstData[nRow].F20T_LastIndex)
				{
					Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewImageCell
					{
						Value = Resources.check
					});
				}
				else
				{
					Common.SetGridCell(grdTWND.Rows[nRow], 0, new DataGridViewTextBoxCell
					{
						Value = null
					});
				}

				// The R60301 layout has a Number column in cell 3, which shifts name, address and
				// money one cell to the right.
				if(bR60301Format)
				{
					grdTWND.Rows[nRow].Cells[1].Value = lstData[nRow].F20T_Kind;
					grdTWND.Rows[nRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					grdTWND.Rows[nRow].Cells[2].Value = lstData[nRow].F20T_Deal;
					grdTWND.Rows[nRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					grdTWND.Rows[nRow].Cells[3].Value = lstData[nRow].F20T_Number;
					grdTWND.Rows[nRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					grdTWND.Rows[nRow].Cells[4].Value = lstData[nRow].F20T_Name;
					grdTWND.Rows[nRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					grdTWND.Rows[nRow].Cells[5].Value = lstData[nRow].F20T_Address;
					grdTWND.Rows[nRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

					if (lstData[nRow].F20T_Money != 0)
					{
						// N0 adds digit grouping with no decimals, so 1234567 shows as 1,234,567.
						// Zero shows as blank.
						grdTWND.Rows[nRow].Cells[6].Value = String.Format("{0:N0}", lstData[nRow].F20T_Money);
					}
					else
					{
						grdTWND.Rows[nRow].Cells[6].Value = string.Empty;
					}

					grdTWND.Rows[nRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", (float)9.0);
					grdTWND.Rows[nRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
				else
				{
					grdTWND.Rows[nRow].Cells[1].Value = lstData[nRow].F20T_Kind;

					grdTWND.Rows[nRow].Cells[2].Value = lstData[nRow].F20T_Deal;

					grdTWND.Rows[nRow].Cells[3].Value = lstData[nRow].F20T_Name;

					grdTWND.Rows[nRow].Cells[4].Value = lstData[nRow].F20T_Address;

					if (lstData[nRow].F20T_Money != 0)
					{
						grdTWND.Rows[nRow].Cells[5].Value = String.Format("{0:N0}", lstData[nRow].F20T_Money);
					}
					else
					{
						grdTWND.Rows[nRow].Cells[5].Value = string.Empty;
					}

					grdTWND.Rows[nRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", (float)9.0);
				}
                // Adds each row's money to nTotalValue, which is not reset in this method.
                nTotalValue += lstData[nRow].F20T_Money;
			}

			// Adds the blank row only when the grid holds exactly one row per data item, so the
			// row is not added twice.
			if (grdTWND.Rows.Count == lstData.Count)
			{
				grdTWND.Rows.Add();
			}

			int nCurRow = lstData.Count;
			SetGridNewRow(nCurRow);

			DGVEnhancer.SetRedraw(grdTWND, true);
			DGVEnhancer.EndInit(grdTWND);

			Common.SetGridBackground(this.grdTWND, 1);

			InputControls_SizeChange();
		}

		/// <summary>
		/// Reads the target row from nGrdRowIdx, not from the grid. Each later mask call is applied
		/// on top of the earlier ones, so the copy and move masks win when a paste caption is
		/// showing.
		/// </summary>
		private void grdTWND_SelectionChanged(object sender, EventArgs e)
		{
			int nCurRow = nGrdRowIdx;
			SetSelectedRow(nCurRow);

			if (lstData.Count() == 0)
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
			}
			else
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
			}

			// Data rows enable F9 and F11 and apply the select-unmask mode. The blank new row gets
			// the select mask instead.
			if (nCurRow < lstData.Count())
			{
				if (btnF9Disp.Enabled == false)
				{
					btnF9Disp.Enabled = true;
				}
				if (btnF11Disp.Enabled == false)
				{
					btnF11Disp.Enabled = true;
				}

				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
			}
			else
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
			}

			if (btnF5Disp.Text == "貼り付け")
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
			}
			if (btnF6Disp.Text == "貼り付け")
			{
				SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
			}

            // The blink timer runs only while a copy or move is in progress.
            if (bCopyOrMove)
            {
				// Timerスタート
				this.Dotimer.Enabled = true;
				this.Dotimer.Start();
			}
			else
			{
				this.Dotimer.Stop();
				this.Dotimer.Enabled = false;
			}
		}

		/// <summary>
		/// Loads a data row into the input controls, or clears them when the index is the blank new
		/// row.
		/// </summary>
		private void SetCurRowInputData(int nCurRow)
		{
			if (nCurRow < lstData.Count)
			{
				if (lstData[nCurRow].F20T_LastIndex)
				{
					ptbxHoka.Image = Resources.check;
					bHokaCheck = true;
				}
				else
				{
					ptbxHoka.Image = null;
					bHokaCheck = false;
				}

				Combo0.Focus();
				// An empty kind selects the first combo item. strCurrentCbxKindData and
				// strLastCbxKindData are then left unchanged.
				if (String.IsNullOrEmpty(lstData[nCurRow].F20T_Kind))
				{
					Combo0.SelectedIndex = 0;
				}
                else
                {
					Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F20T_Kind);
					// If the stored kind is no longer in the list, the list is rebuilt with it
					// added and index Count - 2 is selected. Example: with 10 items, index 8.
					if (Combo0.SelectedIndex == -1)
                    {
						Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F20T_Kind);
						Combo0.SelectedIndex = Combo0.Items.Count - 2;
					}
					strCurrentCbxKindData = lstData[nCurRow].F20T_Kind;
					strLastCbxKindData = lstData[nCurRow].F20T_Kind;
				}
				// Empty text fields become null; others have trailing spaces trimmed. imText3 is
				// filled only in the R60301 layout.
				imText0.Text = (String.IsNullOrEmpty(lstData[nCurRow].F20T_Deal) ? null : lstData[nCurRow].F20T_Deal.TrimEnd());
				if(bR60301Format)
                {
					imText3.Text = (String.IsNullOrEmpty(lstData[nCurRow].F20T_Number) ? null : lstData[nCurRow].F20T_Number.TrimEnd());
				}
				imText1.Text = (String.IsNullOrEmpty(lstData[nCurRow].F20T_Name) ? null : lstData[nCurRow].F20T_Name.TrimEnd());
				imText2.Text = (String.IsNullOrEmpty(lstData[nCurRow].F20T_Address) ? null : lstData[nCurRow].F20T_Address.TrimEnd());
				cTxtMoney.Text = lstData[nCurRow].F20T_Money.ToString();
			}
			else
			{
				InitInputData();
			}
		}

		private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
			// Sends an Enter keystroke so a double-click takes the same path as pressing Enter on
			// the grid.
			System.Windows.Forms.SendKeys.Send("{ENTER}");
        }

	}
}
