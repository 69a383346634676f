/*
 * Handles every key the voucher entry form receives in one KeyDown handler, picking an action from
 * the key, the modifiers and the control that has focus. Arrow, Tab and Enter keys move focus
 * along a fixed chain of input fields whose order depends on bR60301Format; an arrow key that
 * nothing consumes moves the grid row through GridRowMoveUp or GridRowMoveDown. Date fields
 * (MaskedTextBox) get their own caret jumps, undo, delete and backspace logic, and their segment
 * positions change with ADX8Dlg.bWareki. Function keys and clipboard shortcuts go to the OnTWNDF
 * handlers and the function bar buttons, and flags such as bTextChange are shared with the form's
 * other handlers.
 */
using AccOpt8Main.ControlHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AccOpt8Main
{
	// 仕訳入力・伝票Ｇ
	public partial class F14TWND : Form
	{
		/// <summary>
		/// Works in three stages: a Shift pre-check, the Alt+F4 and Ctrl+Z checks that may return
		/// early, and then one switch on e.KeyCode. Setting e.SuppressKeyPress stops the focused
		/// control from also handling the key, and branches that leave it unset let the control
		/// apply its default behavior afterwards. BeginInvoke is used where a selection has to be
		/// applied after that default handling has finished.
		/// </summary>
		private void TWND_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift switches the function bar to its Shift layout, but not while the user is
			// typing in the max-length sub text box.
			if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
			{
				// Dispモードの場合のみ
				if (btnF5Disp.Text != "貼り付け"
					&& btnF6Disp.Text != "貼り付け"
					&& btnF11Disp.Text != "元に戻す")
				{
					// The Shift bar is shown only when no paste or undo is pending, which is read
					// from the captions of the F5, F6 and F11 display buttons ("貼り付け" and "元に戻す").
					Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
				}
				// When the calendar has focus, Shift sends focus back to the control named by
				// strLastFocusControl; Controls.Find searches all nested children, and the [0]
				// index needs at least one match.
				if (ActiveControl is MonthCalendar && pnMonthCalendar.Visible)
				{
					Controls.Find(strLastFocusControl, true)[0].Focus();
				}
			}

			// Alt+F4 returns right after Close, so the F4 case in the switch, which calls
			// OnTWNDF4, is never reached for this combination.
			if (e.Alt && e.KeyCode == Keys.F4)
			{
				Close();
				return;
			}

			// Ctrl+Z on a date field toggles between two texts: the date saved when the field got
			// focus (sSaveUndoDateYearInfo) and the text the user typed
			// (sSaveUndoEditDateYearInfo). Trace: saved "2024/05/10", typed "2024/06/10"; the
			// first press stores the typed text and restores the saved one, and the second press
			// puts the typed text back.
			if (e.Control && ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
			{
				// The flag is forced to true whenever the field differs from the saved date, so
				// the next press after new typing always starts with the restore step. After a
				// restore the texts match, the flag keeps the false value set below, and the next
				// press takes the second branch.
				if (!((MaskedTextBox)ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
				{
					bBackFristSave = true;
				}
				//入力・修正中にフォーカスが外れ再表示すると入力した日付に戻る、未入力状態には戻さない。
				//入力・修正変更で且つGotfocus操作時に保存した日付のみ戻す。
				if (!bTextChange)
				{
					// With no edit since the field got focus there is nothing to undo, so the key
					// is swallowed and the switch is skipped.
					e.SuppressKeyPress = true;
					return;
				}
				//一回目Ctrl+zを押したら元日付に戻す
				if (bBackFristSave)
				{
					// The text, caret and selection length are captured before the restore so that
					// the second press can put them back exactly.
					sSaveUndoEditDateYearInfo = ((MaskedTextBox)ActiveControl).Text;
					nSaveUndoCursorIndex = ((MaskedTextBox)ActiveControl).SelectionStart;
					nSaveUndoSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength;
					((MaskedTextBox)ActiveControl).Text = sSaveUndoDateYearInfo;
					((MaskedTextBox)ActiveControl).Select(0, 0);
					bBackFristSave = false;
				}
				//二回目Ctrl+zを押したら入力した日付に戻る（入力值はなければ未入力状態に戻るのは正常）
				else
				{
					((MaskedTextBox)ActiveControl).Text = sSaveUndoEditDateYearInfo;
					// The selection is queued with BeginInvoke so it is applied after the Text
					// assignment and the key's own processing have finished.
					BeginInvoke((MethodInvoker)
						delegate ()
						{
							((MaskedTextBox)ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
						}
					);
					// Setting the flag back to true makes the next press restore the saved date
					// again.
					bBackFristSave = true;
				}
			}

			// Arrow-key branches that end with break consume the key; an arrow key that reaches
			// the end of its case without a break moves the grid row instead.
			switch (e.KeyCode)
			{
				// In input mode Up walks focus backward through the input fields; outside input
				// mode only the grid row moves.
				case Keys.Up:
					// 入力モード
					if (pnInputFrame.Visible)
					{
						// 日付 数値行切替着目
						if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
						{
							// Plain Up on a date field never moves the caret. The only jump is
							// from imMask1, to imText4 or imMask0 depending on the layout; other
							// date fields keep focus.
							e.SuppressKeyPress = true;

							if (bR60301Format)
							{
								if (imMask1.Focused)
								{
									imText4.Focus();
								}
							}
							else
							{
								if (imMask1.Focused)
								{
									imMask0.Focus();
								}
							}
							break;
						}
						// 金額計算
						else if (ActiveControl is CurrencyTextBox)
						{
							// Plain Up moves cTxtAllMoney and cTxtMoney to the field above them in
							// the current layout, and any modifier only swallows the key.
							if (ModifierKeys == Keys.None)
							{
								if (bR60301Format)
								{
									if (cTxtAllMoney.Focused)
									{
										imMask0.Focus();
									}
									else if (cTxtMoney.Focused)
									{
										fTxtAllArea.Focus();
									}
								}
								else
								{
									if (cTxtAllMoney.Focused)
									{
										fTxtAllArea.Focus();
									}
									else if (cTxtMoney.Focused)
									{
										imText1.Focus();
									}
								}
							}
							else
							{
								e.SuppressKeyPress = true;
							}
							break;
						}
						// 面積 単価 数量計算
						else if (ActiveControl is FloatTextBox)
						{
							// Plain Up from fTxtArea goes to imText1 or imText0 depending on the
							// layout; with a modifier the key is swallowed.
							if (ModifierKeys == Keys.None)
							{
								if (bR60301Format)
								{
									if (fTxtArea.Focused)
									{
										imText1.Focus();
									}
								}
								else
								{
									if (fTxtArea.Focused)
									{
										imText0.Focus();
									}
								}
							}
							else
							{
								e.SuppressKeyPress = true;
							}
							break;
						}
                        // 最大文字数テキストボックス
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // Plain Up in the sub box only collapses the selection to its start.
                            // This path has no break, so the grid row also moves unless Ctrl is
                            // held.
                            if (ModifierKeys == Keys.None)
                            {
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up hands editing back to the control the sub box was opened
                                // from: the caret goes to the start when
                                // bMaxByteLengthTextBoxIsChange is set, and the whole text is
                                // selected otherwise.
                                if (txtMaxByteLengthSubTextBox.Visible)
                                {
                                    Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                }
                                break;
                            }
                        }
                        else
                        {
                            // 入力・備考１テキストボックス
                            if (ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
							{
								// Plain Up goes from imText2 to Combo0 and from imText3 to
								// imText0; in any other MaxByteLengthTextBox the key is swallowed.
								if (imText2.Focused)
								{
									Combo0.Focus();
								}
								else if (imText3.Focused)
								{
									imText0.Focus();
								}
								else
								{
									e.SuppressKeyPress = true;
								}
								break;
							}
							// 日付ピッカ出現
							else if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
							{
								// Ctrl+Up on a date field is a caret jump: an existing selection
								// collapses to its start; otherwise the caret moves to the start
								// of its segment or of the previous one.
								int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
								if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
								{
									BeginInvoke((MethodInvoker)
											delegate ()
											{
												((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
											}
										);
									break;
								}

								// Only caret positions 0 to 10 are handled. The segment starts are
								// 8 and 5, then 2 in wareki mode, else 0. Trace: caret 9 goes to
								// 8, caret 8 to 5, caret 7 to 5, and caret 3 to 2 in wareki mode
								// or 0 otherwise.
								if (nSelectionStart >= 0 && nSelectionStart <= 10)
								{
									BeginInvoke((MethodInvoker)
										delegate ()
										{
											// 日付 ピッカーボタンと同じ
											if (nSelectionStart > 8)
											{
												((MaskedTextBox)ActiveControl).Select(8, 0);
											}
											else if (nSelectionStart > 5)
											{
												((MaskedTextBox)ActiveControl).Select(5, 0);
											}
											else if (ADX8Dlg.bWareki && (nSelectionStart > 2 && nSelectionStart <= 5))
											{
												((MaskedTextBox)ActiveControl).Select(2, 0);
											}
											else
											{
												((MaskedTextBox)ActiveControl).Select(0, 0);
											}
										}
									);
								}
								break;
							}
						}
					}

					// Ctrlを押さずの場合のみ着目
					if (!e.Control)
					{
						// With Ctrl held the grid row does not move.
						GridRowMoveUp();
					}
					break;
				// Down mirrors Up and walks focus forward.
				case Keys.Down:
					// 入力モード
					if (pnInputFrame.Visible)
					{
						// '数値'をk様行切替着目
						if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
						{
							// Plain Down on a date field moves only from imMask0, to cTxtAllMoney
							// or imMask1 depending on the layout.
							e.SuppressKeyPress = true;

							if (bR60301Format)
							{
								if (imMask0.Focused)
								{
									cTxtAllMoney.Focus();
								}
							}
							else
							{
								if (imMask0.Focused)
								{
									imMask1.Focus();
								}
							}
							break;
						}
						// 日付ピッカ出現
						else if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
						{
							// Ctrl+Down: a selection collapses to its end (start plus length).
							// Otherwise the caret moves to the next segment start: 2 in wareki
							// mode when before 2, then 5, 8, and 10 as the end. Trace: caret 6
							// goes to 8, caret 8 to 10, caret 0 to 2 in wareki mode or 5
							// otherwise.
							int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
								BeginInvoke((MethodInvoker)
										delegate()
										{
											((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
								}
									);
								break;
							}

							if (nSelectionStart >= 0 && nSelectionStart <= 10)
							{
								BeginInvoke((MethodInvoker)
									delegate ()
									{
										// 日付 ピッカーボタンと同じ
										if (ADX8Dlg.bWareki && nSelectionStart < 2)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 2;
										}else if (nSelectionStart < 5)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 5;
										}
										else if (nSelectionStart < 8)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 8;
										}
										else {
											((MaskedTextBox)ActiveControl).SelectionStart = 10;
										}
									}
								);
							}
							break;
						}
						// コンボボックス着目
						else if (ActiveControl is ComboBox && !bDropdown && ModifierKeys == Keys.None)
						{
							// Plain Down on Combo0 while bDropdown is false moves focus to
							// imText2, with the key suppressed before the focus change.
							if (Combo0.Focused)
							{
								e.SuppressKeyPress = true;
								imText2.Focus();
							}
							break;
						}
						// '面積' '単価'計算
						else if (ActiveControl is FloatTextBox)
						{
							// Plain Down moves fTxtAllArea to the field below in the current
							// layout. Alt+Down opens the calculator, and any modifier swallows the
							// key.
							if (ModifierKeys == Keys.None)
							{
								if (bR60301Format)
								{
									if (fTxtAllArea.Focused)
									{
										cTxtMoney.Focus();
									}
								}
								else
								{
									if (fTxtAllArea.Focused)
									{
										cTxtAllMoney.Focus();
									}
								}
							}
							else
							{
								if (ModifierKeys == Keys.Alt)
								{
									OpenCalculator();
								}
								e.SuppressKeyPress = true;
							}
							break;
						}
						// '金額'計算着目
						else if (ActiveControl is CurrencyTextBox)
						{
							// Alt+Down opens the calculator. Without Alt this branch has no break,
							// so the grid row moves down unless Ctrl is held.
							if (ModifierKeys == Keys.Alt)
							{
								OpenCalculator();
								e.SuppressKeyPress = true;
								break;
							}
						}
                        // 最大文字数テキストボックス
                        else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt)
                        {
                            // Alt+Down, when the sub box was the last focused control, shows it
                            // and its panel again and gives it focus.
                            txtMaxByteLengthSubTextBox.Visible = true;
                            paneMaxLengthSubTextBox.Visible = true;
                            txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // Plain Down in the sub box only collapses the selection to its
                                // end.
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Down from the sub box returns to its source control, with
                                // the same caret rule as Alt+Up.
                                Controls.Find(strLastFocusControl, true)[0].Focus();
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
                        // （備考１）テキストボックス
                        else if (ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
						{
							// In both layouts imText0 goes to imText3. imText1 goes to fTxtArea or
							// cTxtMoney, and imText4 goes to imMask1 only in the bR60301Format
							// layout. Other fields swallow the key.
							if (bR60301Format)
							{
								if (imText0.Focused)
								{
									imText3.Focus();
								}
								else if (imText1.Focused)
								{
									fTxtArea.Focus();
								}
								else if (imText4.Focused)
								{
									imMask1.Focus();
                                }
								else
								{
									e.SuppressKeyPress = true;
								}
							}
							else
							{
								if (imText0.Focused)
								{
									imText3.Focus();
								}
								else if (imText1.Focused)
								{
									cTxtMoney.Focus();
								}
								else
								{
									e.SuppressKeyPress = true;
								}
							}
							break;
						}
					}

					if (!e.Control)
					{
						GridRowMoveDown();
					}
					break;
				// Tab is mapped to grid row moves: with Shift the row moves up, otherwise down.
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
				// Left handles segment selection in imMask0 and imMask1 first, then Ctrl caret
				// jumps, then focus moves from the start of a text field, and otherwise moves the
				// grid row up. Unlike Up, holding Ctrl does not stop the grid move here.
				case Keys.Left:
					if (pnInputFrame.Visible)
					{
						// Focus が当たっていたら選択項目の予定を対象
						if (imMask0.Focused && ModifierKeys == Keys.None)
						{
							// With a segment selected in imMask0, Left selects the previous
							// segment and wraps from the first to the last: in wareki mode 5, 2,
							// 0, back to 5; otherwise 5, 0 (four wide), back to 5. With nothing
							// selected the box moves its caret itself and the grid is left alone.
							if (imMask0.SelectionLength > 0)
							{
								switch (imMask0.SelectionStart)
								{
									case 0:
										BeginInvoke((MethodInvoker)
										delegate ()
										{
											imMask0.Focus();
											imMask0.Select(5, 2);
										}
											);
										break;
									case 2:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(0, 1);
											}
												);
										}
										break;
									case 5:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(2, 2);
											}
												);
										}
										else
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(0, 4);
											}
												);
										}
										break;
								}
							}
							break;
						}
						else if (imMask1.Focused && ModifierKeys == Keys.None)
						{
							// With a selection in imMask1, a start of 0 selects (2,2), and a start
							// of 2 selects (0,1) only in wareki mode.
							if (imMask1.SelectionLength > 0)
							{
								switch (imMask1.SelectionStart)
								{
									case 0:
										BeginInvoke((MethodInvoker)
										delegate ()
										{
											imMask1.Focus();
											imMask1.Select(2, 2);
										}
											);
										break;
									case 2:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask1.Focus();
												imMask1.Select(0, 1);
											}
											);
										}
										break;
								}
							}
							break;
						}
						// 日付ピッカ出現
						else if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
						{
							// Ctrl+Left is the same caret jump as Ctrl+Up.
							int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								BeginInvoke((MethodInvoker)
											delegate ()
											{
												((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
											}
								);
								break;
							}

							if (nSelectionStart >= 0 && nSelectionStart <= 10)
							{
								BeginInvoke((MethodInvoker)
									delegate ()
									{
										// 日付 ピッカーボタンと同じ
										if (nSelectionStart > 8)
										{
											((MaskedTextBox)ActiveControl).Select(8, 0);
										}
										else if (nSelectionStart > 5)
										{
											((MaskedTextBox)ActiveControl).Select(5, 0);
										}
										else if (ADX8Dlg.bWareki && (nSelectionStart > 2 && nSelectionStart <= 5))
										{
											((MaskedTextBox)ActiveControl).Select(2, 0);
										}
										else
										{
											((MaskedTextBox)ActiveControl).Select(0, 0);
										}
									}
								);
							}
							break;
						}
						else if (ActiveControl is ComboBox && ModifierKeys == Keys.None)
						{
							// Left on any combo box is swallowed. From Combo0 focus goes to
							// imMask1; any other combo falls through to the grid move.
							e.SuppressKeyPress = true;
							if (Combo0.Focused)
							{
								e.SuppressKeyPress = true;
								imMask1.Focus();
								break;
							}
						}
						// Focus 当たっていなく文字最初で押したとき
						else if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0 && ModifierKeys == Keys.None)
						{
							// Left with the caret at 0 of a TextBox steps focus backward through
							// the field chain, and the bR60301Format layout inserts imText4
							// between imText2 and imMask0. A field that is not in the chain, or
							// whose caret is not at 0, reaches the grid move.
							if (fTxtAllArea.Focused)
							{
								imText1.Focus();
								break;
							}
							else if (imText1.Focused)
							{
								imText0.Focus();
								break;
							}
							else if (imText0.Focused)
							{
								Combo0.Focus();
								break;
							}
							else if (cTxtAllMoney.Focused)
							{
								cTxtMoney.Focus();
								break;
							}
							else if (cTxtMoney.Focused)
							{
								fTxtArea.Focus();
								break;
							}
							else if (fTxtArea.Focused)
							{
								imText3.Focus();
								break;
							}
							else if (imText3.Focused)
							{
								imText2.Focus();
								break;
							}
							else if (bR60301Format)
							{
								if (imText2.Focused)
								{
									imText4.Focus();
									break;
								}
								else if (imText4.Focused)
								{
									imMask0.Focus();
									break;
								}
							}
							else
							{
								if (imText2.Focused)
								{
									imMask0.Focus();
									break;
								}
							}
                        }
					}

					// Reached whenever no branch above broke out, with or without modifiers.
					GridRowMoveUp();
					break;
				// Right mirrors Left: forward segment cycling, Ctrl caret jumps, forward focus
				// moves from the end of a text field, and otherwise a grid move down.
				case Keys.Right:
					if (pnInputFrame.Visible)
					{
						// Focus が当たっていたら選択項目の予定を対象
						if (imMask0.Focused && ModifierKeys == Keys.None)
						{
							// Forward cycling in imMask0 goes 0, 2, 5, back to 0 in wareki mode,
							// and 0, 5, back to 0 otherwise. The wrap to the first segment selects
							// one character in wareki mode and four otherwise.
							if (imMask0.SelectionLength > 0)
							{
								switch (imMask0.SelectionStart)
								{
									case 0:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(2, 2);
											}
											);
										}
										else
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(5, 2);
											}
												);
										}
										break;
									case 2:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(5, 2);
											}
												);
										}
										break;
									case 5:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(0, 1);
											}
											);
										}
										else
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask0.Focus();
												imMask0.Select(0, 4);
											}
											);
										}
										break;
								}
							}
							break;
						}
						else if (imMask1.Focused && ModifierKeys == Keys.None)
						{
							// In imMask1, 0 goes to (2,2) and 2 goes to (0,1), both only in wareki
							// mode. Otherwise Right with a selection changes nothing here, but it
							// still breaks before the grid move.
							if (imMask1.SelectionLength > 0)
							{
								switch (imMask1.SelectionStart)
								{
									case 0:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask1.Focus();
												imMask1.Select(2, 2);
											}
											);
										}
										break;
									case 2:
										if (ADX8Dlg.bWareki)
										{
											BeginInvoke((MethodInvoker)
											delegate ()
											{
												imMask1.Focus();
												imMask1.Select(0, 1);
											}
											);
										}
										break;
								}
							}
							break;
						}
						// 日付ピッカ出現
						else if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
						{
							// Ctrl+Right is the same caret jump as Ctrl+Down.
							int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
							if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
							{
								nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
								BeginInvoke((MethodInvoker)
										delegate ()
										{
											((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
										}
									);
								break;
							}

							if (nSelectionStart >= 0 && nSelectionStart <= 10)
							{
								BeginInvoke((MethodInvoker)
									delegate ()
									{
										// 日付 ピッカーボタンと同じ
										if (ADX8Dlg.bWareki && nSelectionStart < 2)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 2;
										}
										else if (nSelectionStart < 5)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 5;
										}
										else if (nSelectionStart < 8)
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 8;
										}
										else
										{
											((MaskedTextBox)ActiveControl).SelectionStart = 10;
										}
									}
								);
							}
							break;
						}
						// 内容・摘要コンボボックス着目
						else if (ActiveControl is ComboBox && ModifierKeys == Keys.None)
						{
							// Right on any combo box is swallowed, and from Combo0 focus goes to
							// imText0.
							e.SuppressKeyPress = true;
							if (Combo0.Focused)
							{
								imText0.Focus();
								break;
							}
						}
						// Focus 当たっていなく文字最後
						else if (ActiveControl is TextBox && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length) && ModifierKeys == Keys.None)
						{
							// At the end means all text selected or the caret after the last
							// character, so Right on a fully selected field leaves it at once. The
							// forward chains are imText0, imText1, fTxtAllArea, imMask0 and
							// imText2, imText3, fTxtArea, cTxtMoney, cTxtAllMoney, imMask1; the
							// bR60301Format layout adds imText4 to imText2.
							if (imText0.Focused)
							{
								imText1.Focus();
								break;
							}
							else if (imText1.Focused)
							{
								fTxtAllArea.Focus();
								break;
							}
							else if (fTxtAllArea.Focused)
							{
								imMask0.Focus();
								break;
							}
							else if (imText2.Focused)
							{
								imText3.Focus();
								break;
							}
							else if (imText3.Focused)
							{
								fTxtArea.Focus();
								break;
							}
							else if (bR60301Format)
							{
								if (imText4.Focused)
								{
									imText2.Focus();
									break;
								}
							} 
							
							// These three checks sit outside the else-if chain above, so they run
							// in both layouts whenever the earlier checks did not match.
							if (fTxtArea.Focused)
							{
								cTxtMoney.Focus();
								break;
							}
							else if (cTxtMoney.Focused)
							{
								cTxtAllMoney.Focus();
								break;
							}
							else if (cTxtAllMoney.Focused)
							{
								imMask1.Focus();
								break;
							}
                        }
					}
					// Reached whenever no Right branch above broke out.
					GridRowMoveDown();
					break;
				// F1 to F9, F11 and F12 go straight to their OnTWNDF handlers, and F4 arrives here
				// only without Alt.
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
					// Calls Common.SetInputMode while the input frame is showing and
					// Common.SetDispMode otherwise, with the same panels, grid and label. The key
					// is suppressed so it goes no further than this handler.
					if (pnInputFrame.Visible)
					{
						Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
											pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					}
					else
					{
						Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
											pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
					}
					e.SuppressKeyPress = true;
					break;
				case Keys.F11:
					OnTWNDF11();
					break;
				case Keys.F12:
					// '伝票()'
					OnTWNDF12();
					break;
				// The three checks below are independent and can all run on one press, because
				// Close does not return from the handler.
				case Keys.Escape:
					// Closes only when the display bar's F3 button is enabled and the input bar is
					// hidden.
					if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
					{
						Close();
					}
					// F11
					if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
					{
						// In input mode Esc clicks the F11 input button, marked through
						// bEscFrameInput. This is skipped while Combo0's list is open.
						bEscFrameInput = true;
						btnF11Input.PerformClick();
					}
					// 切取り貼り付けキャンセル
					if (pnFunctionBarDisp.Visible)
					{
						// In display mode Esc cancels a pending copy or move. It clears the flag,
						// stops Dotimer, and unmasks the function bar for whichever of F5 (copy)
						// or F6 (move) shows the paste caption. It then resets the grid background
						// with ROWLINENO.
						bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;
						if (btnF5Disp.Text == "貼り付け")
						{
							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
						}

						if (btnF6Disp.Text == "貼り付け")
						{
							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
						}
						Common.SetGridBackground(grdTWND, ROWLINENO);
					}
					break;
				// Enter on an enabled grid halves the row index before comparing it with
				// lstData.Count, so rows 2n and 2n+1 map to entry n. Trace: with three entries,
				// rows 6 and 7 give 3 and call OnTWNDF3, while rows 0 to 5 call OnTWNDF2. In input
				// mode Common.SetInputMode runs before any of the Enter branches below.
				case Keys.Return:
					if (grdTWND.Enabled)
					{
						e.SuppressKeyPress = true;
						int nCurrentRowIndex = grdTWND.CurrentRow.Index / 2;
						if (nCurrentRowIndex == lstData.Count)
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
						// Enter key で入力終わり
						Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
									pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

						// Shift + Enter key で伝票登録
						if (e.KeyData == (Keys.Shift | Keys.Return))
						{
							// Shift+Enter in the sub box returns focus to its source control and
							// places the caret, in the control named by
							// strFocusBeforeLastFocusControl, at the sub box's caret position.
							if (txtMaxByteLengthSubTextBox.Focused)
							{
								this.Controls.Find(strLastFocusControl, true)[0].Focus();
								((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
							}
							else if (ActiveControl.Name.Equals(imMask1.Name))
							{
								// On imMask1 Shift+Enter calls OnTWNDF12, the same as plain Enter
								// there.
								OnTWNDF12();
							}
							else
							{
								// Elsewhere Shift+Enter moves focus backward through tab stops,
								// with wrapping, starting from the active control.
								Control CNextCtrl = (Control)sender;
								CNextCtrl.SelectNextControl(ActiveControl, false, true, true, true);
								CNextCtrl.Focus();
							}
						}
						else if (monthCalendar.Visible)
						{
							// An open calendar is committed by calling monthCalendar_DateSelected
							// directly with null event args.
							monthCalendar_DateSelected(monthCalendar, null);
						}
						// （備考２）が区分に>>を押しで入力を単価登録マスタ参照実行
						else if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
						{
							// Choosing the last Combo0 item opens the N020 dialog for "区分" with
							// the function bar masked while it runs, then moves focus forward.
							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

							if (bR60301Format)
							{
								Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 10);
							}
							else
							{
								Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 10);
							}

							SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
							SelectNextControl(ActiveControl, true, true, true, true);
						}
						else
						{
							// Plain Enter on imMask1 calls OnTWNDF12. On imMask0 outside the
							// bR60301Format layout it jumps to imText2, and other fields go to the
							// next control in tab order.
							if (imMask1.Focused)
							{
								OnTWNDF12();
							}
							else if (!bR60301Format && imMask0.Focused)
							{
								imText2.Focus();
							}
							else
							{
								Control ctrlNext = GetNextControl(ActiveControl, true);
								ctrlNext.Focus();
							}
						}
					}
					break;
				case Keys.Delete:
					// Delete on a date field blanks characters in place instead of removing them,
					// so the separators keep their positions. Any other control sends Delete to
					// OnTWNDF4.
					if (ActiveControl is MaskedTextBox)
					{
                              
						int selectionStart = 0;
						int selectionLength = 0;
						
                        // Alt + Delete の場合、何もしない
						if(ModifierKeys == Keys.Alt)
						{
							// Alt+Delete is swallowed with no change.
							e.SuppressKeyPress = true;
							break;
						}
                        // Shift + Delete の場合、コピーする
                        else if (ModifierKeys == Keys.Shift)
                        {
                            // Shift+Delete copies the selection first and then continues into the
                            // blanking below.
                            if (!string.IsNullOrEmpty(((MaskedTextBox)ActiveControl).SelectedText))
                            {
                                Clipboard.SetText(((MaskedTextBox)ActiveControl).SelectedText);
                            }
                        }

                        // The key here is Delete, so the start is the caret or selection start,
                        // and one character is covered when nothing is selected.
                        selectionStart = e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        selectionLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

						// The caret is only moved, and nothing is blanked, when at most one
						// character is selected and the start is on the first '/', the '.', the
						// last '/', is negative or is past the text. Trace on "2024/05/10": caret
						// 4 leaves the '/' untouched.
						if (!(selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf("/") && selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf(".")
							&& selectionStart != ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/") && selectionStart >= 0)
							|| ((MaskedTextBox)ActiveControl).Text.Length <= selectionStart)
						{
                            if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
							{
								if (selectionStart < 0)
								{
									selectionStart = 0;
								}
								((MaskedTextBox)ActiveControl).SelectionStart = selectionStart;
								bTextChange = true;
								e.SuppressKeyPress = true;
								break;                              
                            }
                        }

						if (((MaskedTextBox)ActiveControl).Text.Length > selectionStart)
						{
							string sOldMaskedText = ((MaskedTextBox)ActiveControl).Text;
							StringBuilder sbMaskedText = new StringBuilder(sOldMaskedText);
							int selectionPlusStart = selectionStart;

							// Ctrl+Delete without a selection blanks two characters, widened to
							// the end of the four-digit year outside wareki mode. Trace: caret 0
							// gives length 4 (positions 0 to 3), and caret 1 gives length 3
							// (positions 1 to 3).
							if ((ModifierKeys == Keys.Control || ModifierKeys == ((Keys)((Keys.Shift | Keys.Control))))
								&& ((MaskedTextBox)ActiveControl).SelectionLength == 0)
							{
								selectionLength = 2;
								if (!ADX8Dlg.bWareki && selectionStart < 2)
								{
									selectionLength += 2 - selectionStart;      //Ctrl+Deleteで年度の場合、選択位置の合わせ
								}
							}

							// Each covered position is blanked unless it is '.' or '/' or out of
							// range, so the mask layout never shifts. EditDateMaskCharacter then
							// rebuilds the text, and the caret returns to the start.
							for (int i = 0; i < selectionLength; i++)
							{
								if (selectionPlusStart >= 0 && selectionPlusStart < sbMaskedText.Length && sbMaskedText[selectionPlusStart] != '.'
									&& sbMaskedText[selectionPlusStart] != '/')
								{
									sbMaskedText[selectionPlusStart] = ' ';
								}
								selectionPlusStart++;
							}
							((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sbMaskedText.ToString());
							((MaskedTextBox)ActiveControl).Select(selectionStart, 0);
							// bTextChange records the edit for the Ctrl+Z logic above.
							bTextChange = true;
							e.SuppressKeyPress = true;
						}
						else
						{
							// Textがないの場合、何もしない
						}
					}
					else
					{
						OnTWNDF4();
					}
					break;
				// Backspace on a date field works like Delete, but it starts one character left of
				// the caret.
				case Keys.Back:
					if (ActiveControl is MaskedTextBox)
					{
						if (ModifierKeys == Keys.Alt)
						{
							e.SuppressKeyPress = true;
							break;
						}
						// 全選択と全選択中にBACKは箇所全てにクリアする
						else if (((MaskedTextBox)ActiveControl).SelectionLength == ((MaskedTextBox)ActiveControl).TextLength)
						{
							((MaskedTextBox)ActiveControl).Text = string.Empty;
							// Backspace with the whole text selected empties the field.
							bTextChange = true;
							break;
						}						
						int selectionStart = 0;
						int selectionLength = 0;

						// With no selection the start is the caret minus one, which is -1 at the
						// left edge.
						selectionStart = e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
						selectionLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

						// When the start is before the text or past its end, the caret goes to the
						// clamped start and the key is swallowed.
						if (selectionStart < 0 || ((MaskedTextBox)ActiveControl).Text.Length <= selectionStart)
						{
							if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
							{
								if (selectionStart < 0)
								{
									selectionStart = 0;
								}
								((MaskedTextBox)ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? selectionStart : selectionStart + selectionLength;
								bTextChange = true;
								e.SuppressKeyPress = true;
								break;
							}
						}

						// Backspace で前文字とスペース　Backspace で選択
						if (!(selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf("/") && selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf(".")) || selectionStart == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
						{
							// 前文字にクリア
							if (((MaskedTextBox)ActiveControl).SelectionLength == 0)
							{
								// When the start lands on a separator with no selection, it steps
								// one more to the left so that the digit before the separator is
								// blanked. Trace on "2024/05/10": caret 5 gives start 4 (the '/'),
								// then 3, so the '4' is blanked.
								selectionStart--;
							}

							// Backspaceで前文字の選択解除	ctrl + Back/Shift + Ctrl + Backspace で前文字の下いクリア
							if (((MaskedTextBox)ActiveControl).SelectionLength == 1)
							{
								((MaskedTextBox)ActiveControl).SelectionLength = 0;
								// With one character selected on a separator, the selection is
								// cleared first, and Ctrl moves the start one further left.
								if (ModifierKeys == Keys.Control || ModifierKeys == ((Keys)((Keys.Shift | Keys.Control))))
								{
									selectionStart--;
								}
							}
						}
						// Ctrl, Shift or Ctrl+Shift with no selection widen the blank. Outside
						// wareki mode a start of 4 or less blanks from 0 through the start: caret
						// 3 (start 2) blanks positions 0 to 2.
						if ((ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift || ModifierKeys == ((Keys)((Keys.Shift | Keys.Control))))
							&& ((MaskedTextBox)ActiveControl).SelectionLength == 0)
						{
							if (!ADX8Dlg.bWareki && selectionStart <= 4)
							{
								selectionLength = selectionStart + 1;       //ctrl + Backspaceで元年度の場合
								selectionStart = 0;
							}
							else
							{
								// Otherwise the two characters ending at the start are blanked,
								// and if the first lands on a separator the range moves right and
								// shrinks to one. Trace on "2024/05/10": caret 7 (start 6) blanks
								// 5 and 6; caret 6 (start 5) steps to the '/' at 4 and is pushed
								// back to blank only 5.
								selectionLength = 2;
								if (selectionStart > 0)
								{
									selectionStart--;
								}

								// '/'や'.'に着目した場合、選択項目をずれる
								if (!(selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf("/") && selectionStart != ((MaskedTextBox)ActiveControl).Text.IndexOf(".")) || selectionStart == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
								{
									selectionStart++;
									selectionLength--;
								}
							}
						}

						// テキスト変わった後マスクセットの文字再取得
						if (((MaskedTextBox)ActiveControl).Text.Length > selectionStart)
						{
							string sOldMaskedText = ((MaskedTextBox)ActiveControl).Text;
							StringBuilder sbMaskedText = new StringBuilder(sOldMaskedText);
							// Uses the same blanking loop as Delete, skipping separators and
							// out-of-range positions, then applies EditDateMaskCharacter and puts
							// the caret at the start.
							for (int nOffset = selectionStart, nCounter = 0; nCounter < selectionLength; nCounter++)
							{
								if (nOffset >= 0 && nOffset < sbMaskedText.Length && sbMaskedText[nOffset] != '.' &&
									sbMaskedText[nOffset] != '/')
								{

									sbMaskedText[nOffset] = ' ';
								}
								nOffset++;
							}
							((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sbMaskedText.ToString());
							((MaskedTextBox)ActiveControl).Select(selectionStart, 0);
							bTextChange = true;
							e.SuppressKeyPress = true;
						}
						else
						{
							// Textがないの場合、何もしない
						}
					}
					else
					{

					}


					break;
				// Ctrl+H in a date field is swallowed and replaced by a Backspace sent through
				// SendKeys, which arrives as its own key event.
				case Keys.H:
					// コントロールキー着目の場合BackSpaceになりる
					if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
					{
						e.SuppressKeyPress = true;
						SendKeys.Send("{BACKSPACE}");
					}
					break;
				// Ctrl+C clicks the display bar's F5 button while it shows "コピー". Separately, it
				// copies a date field's selected text, and an empty selection leaves the clipboard
				// unchanged.
				case Keys.C:
					// Cntl Cキー
					if (e.Control)
					{
						if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
						{
							btnF5Disp.PerformClick();
						}
						if (ActiveControl is MaskedTextBox)
						{
							e.SuppressKeyPress = true;
							string selectedCopyText = ((MaskedTextBox)ActiveControl).SelectedText;
							if (!string.IsNullOrEmpty(selectedCopyText))
							{
								Clipboard.SetText(selectedCopyText);
							}
						}
						else
						{

						}
					}
					else
					{

					}
					break;
				// Ctrl+X does the same with the F6 "移動" button. In a date field it copies the
				// selection and then sends Delete, so the Delete case blanks it.
				case Keys.X:
					// Cntl Xキー
					if (e.Control)
					{
						if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
						{
							btnF6Disp.PerformClick();
						}
						if (ActiveControl is MaskedTextBox)
						{
							e.SuppressKeyPress = true;
							string selectedClipText = ((MaskedTextBox)ActiveControl).SelectedText;
							if (!string.IsNullOrEmpty(selectedClipText))
							{
								Clipboard.SetText(selectedClipText);
							}
							// copy後Deleteボタンを押しの場合、ActiveControl.SelectedText取得できない
							SendKeys.Send("{DEL}");
						}
						else
						{

						}
					}
					else
					{

					}
					break;
				// Ctrl+V in display mode clicks whichever of F5 or F6 shows the paste caption,
				// checking F5 first.
				case Keys.V:
					// Cntl +Vキー
					if (e.Control && pnFunctionBarDisp.Visible)
					{
						if (btnF5Disp.Text == "貼り付け")
						{
							btnF5Disp.PerformClick();
							break;
						}
						else if (btnF6Disp.Text == "貼り付け")
						{
							btnF6Disp.PerformClick();
						}
					}
					else
					{

					}
					break;
				// Number keys, A and the decimal key on Combo0 pick an item through
				// Common.SetComboSelectedByKeyCode. The top-row digits are passed as their NumPad
				// codes, so both rows select the same item.
				case Keys.D0:
				case Keys.NumPad0:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
					}
					break;
				case Keys.D1:
				case Keys.NumPad1:

					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
					}
					break;
				case Keys.D2:
				case Keys.NumPad2:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
					}
					break;
				case Keys.D3:
				case Keys.NumPad3:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
					}
					break;
				case Keys.D4:
				case Keys.NumPad4:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
					}
					break;
				case Keys.D5:
				case Keys.NumPad5:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
					}
					break;
				case Keys.D6:
				case Keys.NumPad6:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
					}
					break;
				case Keys.D7:
				case Keys.NumPad7:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
					}
					break;
				case Keys.D8:
				case Keys.NumPad8:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
					}
					break;
				case Keys.D9:
				case Keys.NumPad9:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
					}
					break;
				case Keys.A:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
					}
					break;
				case Keys.Decimal:
					if (Combo0.Focused)
					{
						Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
					}
					break;
				// Insert always calls OnTWNDF7 first, and with Ctrl it also copies a date field's
				// selection to the clipboard.
				case Keys.Insert:
					OnTWNDF7();
					if (e.Control)
					{
						if (ActiveControl is MaskedTextBox)
						{
							e.SuppressKeyPress = true;
							string clipCopyText = ((MaskedTextBox)ActiveControl).SelectedText;
							if (!string.IsNullOrEmpty(clipCopyText))
							{
								Clipboard.SetText(clipCopyText);
							}
						}
						else
						{

						}
					}
					else
					{

					}
					break;
				// Home and End add nothing in the sub box, which keeps its own caret handling.
				case Keys.Home:
					if (txtMaxByteLengthSubTextBox.Focused)
					{
					}
					// ctrl + Homeキーで最上行着目
					else if (e.Control)
					{
						// Ctrl+Home in input mode focuses Combo0, swallowing the key when Combo0
						// already has focus. Outside input mode, and only while grdInputControls
						// is hidden, it selects grid row 0: it sets nGrdRowIdx, clears the
						// selection and calls grdTWND_SelectionChanged directly.
						if (pnFunctionBarInput.Visible)
						{
							if (Combo0.Focused)
							{
								e.SuppressKeyPress = true;
							}
							Combo0.Focus();
						}
						else
						{
							if (!grdInputControls.Visible)
							{
								nGrdRowIdx = 0;
								grdTWND.ClearSelection();
								grdTWND_SelectionChanged(grdTWND, null);
							}
						}
					}
					break;
				case Keys.End:
					if (txtMaxByteLengthSubTextBox.Focused)
					{
					}
					// ctrl + Endキーで最下行着目
					else if (e.Control)
					{
						// Ctrl+End works the same way toward imMask1 or the last grid row,
						// RowCount - 1.
						if (pnFunctionBarInput.Visible)
						{
							if (Combo0.Focused)
							{
								e.SuppressKeyPress = true;
							}
							imMask1.Focus();
						}
						else
						{
							if (!grdInputControls.Visible)
							{
								nGrdRowIdx = grdTWND.RowCount - 1;
								grdTWND.ClearSelection();
								grdTWND_SelectionChanged(grdTWND, null);
							}
						}
					}
					break;
				// Space toggles Combo0's list, and the date-field check below is independent of
				// it.
				case Keys.Space:
					// '摘要'コンボボックス着目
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
					// MaskedTextBox着目　day/month着目 Space　ピッカー出現
					if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
					{
						// Space in a date field opens the calendar panel right-aligned to
						// grdInputControls with a 4-pixel gap and shows the field's date.
						pnMonthCalendar.Visible = true;
						string orgMaskText = ActiveControl.Text;
						// ピッカーは右寄せになる
						pnMonthCalendar.Left = grdInputControls.Right - pnMonthCalendar.Width - 4;
						if (imMask0.Focused)
						{
							pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height;
						}
						// ピッカーは正確位置に常にに出現
						if (imMask1.Focused)
						{
							pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height + labelImMask1.Height - 1;
						}
						
						// GetDateValue's list is read as year, month and day for the Gregorian
						// DateTime, so it must hold at least three valid values. The text read
						// earlier is written back afterwards.
						List<int> result = Common.GetDateValue(ActiveControl.Text);
						monthCalendar.SetDate(new DateTime(result[0], result[1], result[2], new System.Globalization.GregorianCalendar()));
						ActiveControl.Text = orgMaskText;
						// Top is set again here to the imMask0 position, whichever date field has
						// focus.
						pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height;
						monthCalendar.Focus();
					}
					else if (ActiveControl is MonthCalendar)
					{
						// While the calendar has focus, Space is swallowed.
						e.SuppressKeyPress = true;
					}

					break;
			}
		}
	}
}
