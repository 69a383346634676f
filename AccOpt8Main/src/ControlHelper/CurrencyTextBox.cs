/*
 * A WinForms TextBox that holds a whole-number amount with comma group separators and an optional
 * leading minus, and puts the caret back where the user expects after each reformat. OnKeyDown,
 * OnKeyPress and the WndProc clipboard hooks run before a change. They record the caret position,
 * the comma count and a Mode code in shared fields. OnTextChanged then strips the commas, reparses
 * and reformats the text, and reads those fields to choose the new SelectionStart. OnEnter takes a
 * snapshot of the text that Ctrl+Z later toggles against.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace AccOpt8Main.ControlHelper
{
	public class CurrencyTextBox : TextBox
	{
		/// <summary>
		/// Currency format with no decimals. With the culture from CreateCurrencyCulture, 1234567
		/// becomes "1,234,567" and -1234 becomes "-1,234".
		/// </summary>
		private const string FORMAT_MONEY = "{0:C0}";
		private const string DISPLAY_MONEY = "0";
		/// <summary>
		/// Window messages caught in WndProc; 0x0303 is the standard WM_CLEAR message, which is
		/// handled here as a delete of the selection.
		/// </summary>
		private const int WM_PASTE = 0x0302;
		private const int WM_CUT = 0x0300;
		private const int WM_DELETE = 0x0303;
		/// <summary>
		/// Piece counts from splitting the text before the caret on commas, so each is one more
		/// than the number of commas there; case 3 compares them.
		/// </summary>
		private int Separator_Before = 0;
		private int Separator_After = 0;
		private int Delete_Money_Separator = 0;
		private int SelectionStart_Before;
		private bool Cursor_Position_Change = false;
		/// <summary>
		/// Actual comma counts in the whole text, taken before and after a change; a difference
		/// means the grouping moved.
		/// </summary>
		private int Count_Separator_Before = 0;
		private int Count_Separator_After = 0;
		private int Length_Text_Before = 0;
		private bool Check_Selected_Text = false;
		private bool Check_Input_Zero = false;
		private int SelectionStart_Negative_Before;
		private bool Negative_To_Positive = false;
		private int SelectionStart_Paste_Text = 0;
		private int Paste_Text_Length = 0;
		private int Paste_Separator_Text_Length = 0;
		/// <summary>
		/// Caret rule for the next OnTextChanged: 1 typing, 2 backspace or sign removal, 3 delete
		/// or cut, 4 minus key on a negative, 5 paste, 6 undo.
		/// </summary>
		private int Mode = 0;
		/// <summary>
		/// Undo state: sFirst_Text is the text on entry, and sLast_Text/nLast_SelectionStart are
		/// the text and caret before the last Ctrl+Z; bFirst_Undo picks which one the next undo
		/// restores.
		/// </summary>
		private bool bFirst_Undo = false;
		private int nLast_SelectionStart = 0;
		private string sFirst_Text = "";
		private string sLast_Text = "";

		public CurrencyTextBox()
		{
			this.Text = "0";
		}

		/// <summary>
		/// Changes the given culture in place. A CultureInfo built with its constructor is
		/// writable, so the NumberFormat can be replaced with an empty symbol, comma grouping and
		/// no decimals.
		/// </summary>
		private void CreateCurrencyCulture(CultureInfo cultureInfo)
		{
			var numberFormatInfo = new NumberFormatInfo();
			numberFormatInfo.CurrencyGroupSeparator = ",";
			numberFormatInfo.CurrencySymbol = String.Empty;
			numberFormatInfo.CurrencyDecimalDigits = 0;
			// Setting pattern for this information
			numberFormatInfo.CurrencyNegativePattern = 1; //-$n,nnn.nn Pattern sign used in negative values

			cultureInfo.NumberFormat = numberFormatInfo;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Non-digit printable keys never reach the text; only '-' and '+' act, by editing Text
			// directly.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;

				if (e.KeyChar.ToString().Equals("-"))// Input Key "-"
			    {
					if (this.SelectionLength == this.Text.Length)
					{
						this.Text = null;
					}

					// '-' toggles the sign: it adds a leading minus if there is none and room
					// under MaxLength, or else removes the first character, which is the minus
					// after formatting. Mode 2 moves the caret back one, as for a backspace.
					if (!this.Text.Contains("-") && this.Text.Length < this.MaxLength)
					{
						this.Text = this.Text.Insert(0, "-");
					}
					else if (this.Text.Contains("-"))
					{
						Mode = 2;
						this.Text = this.Text.Remove(0, 1);
					}

				}

				if (e.KeyChar.ToString().Equals("+"))// Input Key "+"
				{
					if (this.SelectionLength == this.Text.Length)
					{
						this.Text = null;
					}

					// '+' can only remove a minus, never add one.
					if (this.Text.Contains("-"))
					{
						Mode = 2;
						this.Text = this.Text.Remove(0, 1);
					}
				}
			}

			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Records the caret before the key edits the text. For a selection, Delete and
			// Backspace adjust the recorded start so it lands past a comma the selection begins
			// on.
			if (this.SelectedText == string.Empty)
			{
				Check_Selected_Text = false;
				SelectionStart_Before = this.SelectionStart;
			}
			else
			{
				Check_Selected_Text = true;
				if (e.KeyCode == Keys.Delete)
				{
					if (this.SelectionStart != this.Text.Length) // Check this.SelectionStart is not at the end of the word
					{
						if (this.Text.Substring(this.SelectionStart, 1) == ",") // this.SelectionStart is Space Bar and his name is Separator
						{
							SelectionStart_Before = this.SelectionStart + 1; // Must Plus 1, because his place is Separator
						}
						else
						{
							SelectionStart_Before = this.SelectionStart;
						}
					}
				}

				if (e.KeyCode == Keys.Back)
				{
					SelectionStart_Before = this.SelectionStart + 2;
				}

				if (e.KeyCode != Keys.Back & e.KeyCode != Keys.Delete)//&
				{
					SelectionStart_Before = this.SelectionStart;
				}
			}

			Count_Separator_Before = 0;
			// Split length minus one is the comma count, e.g. "1,234,567" gives 3 pieces, so 2.
			Count_Separator_Before = this.Text.Split(new char[] {','}).Length - 1; // This is the amount of Separator before change text
			
			Mode = 1; // Default Mode
			Check_Input_Zero = false; // Set again by the key below when it is 0
			// Ctrl+V uses the paste caret rule. OnPaste sets the same fields again when WM_PASTE
			// arrives.
			if (e.Control & e.KeyCode == Keys.V)
			{
				SelectionStart_Paste_Text = this.SelectionStart;
				Paste_Separator_Text_Length = this.SelectedText.Split(new char[] { ',' }).Length - 1; // This is the amount of Separator in Selected Text
				Mode = 5; // Paste Text Mode
			}

			if (e.Control & e.KeyCode == Keys.A)
			{
				this.SelectAll();
			}

			switch (e.KeyCode)
			{
				case Keys.Up: // Set up
				case Keys.Down: // Set down
					e.SuppressKeyPress = true;
					break;
				case Keys.Back: // Backspace
					// Ctrl+Backspace with a selection removes it directly under Mode 3. With no
					// selection, the keys Ctrl+Shift+Left then Delete select the previous word and
					// delete it.
					if (e.Control)
					{
						if (this.SelectionLength != 0)
						{
							if (this.SelectionStart == 0)
							{
								SelectionStart_Before = 0;
							}
							else
							{
								SelectionStart_Before = this.SelectionStart + 1; // Because Ctrl + backspace only delete 1 word
							}

							Separator_Before = this.Text.Substring(0, SelectionStart_Before).Split(new char[] { ',' }).Length; // How many Separator before Selection / Cursor position
							Mode = 3;
							this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
						}
						else if (this.SelectionStart != 0)
						{
							SendKeys.Send("^+{LEFT}{DEL}");
						}
						Delete_Money_Separator = 0;
						e.SuppressKeyPress = true;
					}
					else // Press backspace
					{
						// Backspace just after a comma sets flag 1 so OnTextChanged also removes
						// the digit before it. Otherwise reformatting would only put the comma
						// back; e.g. in "1,234" with the caret after the comma, the 1 is removed,
						// leaving "234".
						if (this.SelectionStart != 0 && this.Text.Substring(this.SelectionStart - 1, 1) == ",")
						{
							Delete_Money_Separator = 1; // Delete Separator and 1 word before
						}
						Mode = 2;
					}
					break;
				case Keys.Delete: // Press Delete
					// Delete on a comma with nothing selected sets flag 2, so OnTextChanged
					// removes the digit after the comma as well.
					if (this.SelectionStart != this.Text.Length && this.Text.Substring(this.SelectionStart, 1) == "," && this.SelectedText == string.Empty)
					{
						Delete_Money_Separator = 2; // Delete Separator and 1 word after
					}
					Separator_Before = this.Text.Substring(0, SelectionStart_Before).Split(new char[] { ',' }).Length;
					Mode = 3;
					break;
				case Keys.Z:
					// Ctrl+Z: if the text has changed since entry, the current text and caret are
					// saved so a second undo can return to them. OnTextChanged is then called
					// directly, and its case 6 swaps the text.
					if (e.Control)
					{
						Mode = 6;

						if (!this.Text.Equals(sFirst_Text))
						{
							sLast_Text = this.Text;
							nLast_SelectionStart = this.SelectionStart;
							bFirst_Undo = true;
						}
						else
						{
							if (bFirst_Undo)
							{
								sLast_Text = this.Text;
								nLast_SelectionStart = this.SelectionStart;
							}
						}
						OnTextChanged(e);
					}
					break;
				case Keys.D0:
					// Marks a typed zero so that case 1 leaves the caret at 0 rather than 1 when a
					// selection from the start is replaced.
					Check_Input_Zero = true;
					break;
				case Keys.OemMinus:
					// The minus key on a negative value removes the selection or every minus.
					// Negative_To_Positive also makes OnTextChanged strip the minus from later
					// text until the control loses focus.
					if (this.Text[0] == '-')
					{
						Mode = 4;
						Length_Text_Before = this.Text.Length;
						Negative_To_Positive = true;

						if (Check_Selected_Text)
						{
							this.Text = this.Text.Remove(this.SelectionStart, this.SelectedText.Length);
						}
						else
						{
							this.Text = this.Text.Replace("-", "");
						}
					}
					else
					{
						Negative_To_Positive = false;
					}
					break;
			}
			base.OnKeyDown(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("ja-JP");
			CreateCurrencyCulture(cultureInfo);

			// Finishes the separator deletions flagged in OnKeyDown or OnCut, using the caret as
			// it stands after the native edit.
			if (Delete_Money_Separator == 1)
			{
				Delete_Money_Separator = 0;
				this.Text = this.Text.Remove(this.SelectionStart - 1, 1);
			}
			if (Delete_Money_Separator == 2)
			{
				Delete_Money_Separator = 0;
				this.Text = this.Text.Remove(this.SelectionStart, 1);
			}

			if (Negative_To_Positive)
			{
				this.Text = this.Text.Replace("-", "");
			}

			// The statement below sets the number format for the amount,
			// based on the Japanese culture without a currency symbol.
			string inputValue = Text.Replace(",", string.Empty);
			decimal moneyInput;
			if (Decimal.TryParse(inputValue, out moneyInput))
			{
				// A negative zero is formatted as the string itself, which {0:C0} leaves
				// unchanged, so "-0" survives while the user types digits; formatting decimal zero
				// would drop the sign.
				if (this.Text.Contains("-") && moneyInput == Decimal.Zero)
				{
					this.Text = string.Format(cultureInfo, FORMAT_MONEY, Text);
				}
				else
				{
					this.Text = string.Format(cultureInfo, FORMAT_MONEY, moneyInput);
				}
				Cursor_Position_Change = true;
			}
			else
			{
				if (this.Text != "" & this.Text != "-")
				{
					this.Text = this.Text.Replace("-", "") + "-";
				}
				else if (this.Text == "-")
				{
					this.Text = this.Text.Replace("-", "");
					this.Text = this.Text.Insert(this.Text.Length, "0");
				}
			}

			// An empty box is always shown as "0".
			if (this.Text.Length == 0)
			{
				this.Text = "0";
			}

			Count_Separator_After = 0;
			Count_Separator_After = this.Text.Split(new char[] { ',' }).Length - 1; // This is the amount of Separator after change text

			// Guards the Substring, because the old caret may lie past the end of a shorter text.
			if (SelectionStart_Before <= this.Text.Length)
			{
				Separator_After = this.Text.Substring(0, SelectionStart_Before).Split(new char[] {','}).Length;
			}

			if (Cursor_Position_Change == true)
			{
				Cursor_Position_Change = false;
				switch(Mode)
				{
					// Input Number
					case 1:
						// Typing: if a comma appeared, the caret skips the new digit and the
						// comma. E.g. "999" with the caret at 3, typing 9 gives "9,999", the count
						// goes from 0 to 1 and the caret moves to 3+2=5.
						if (Count_Separator_Before != Count_Separator_After)
						{
							if (Check_Selected_Text == true)
							{
								if (SelectionStart_Before == 0)
								{
									if (Check_Input_Zero == true)
									{
										this.SelectionStart = 0;
									}
									else
									{
										this.SelectionStart = 1;
									}
								}
								else
								{
									this.SelectionStart = SelectionStart_Before;
								}
							}
							else this.SelectionStart = SelectionStart_Before + 2;
						}
						else
						{
							this.SelectionStart = SelectionStart_Before + 1;
						}
						break;

					// Backspace
					case 2:
						// Backspace: e.g. "1,000" with the caret at 5 becomes "100", the count
						// goes from 1 to 0 and the caret moves to 5-2=3; the result is clamped at
						// 0 near the start.
						if (Count_Separator_Before != Count_Separator_After)
						{
							if (SelectionStart_Before == 1 | SelectionStart_Before == 0)
							{
								this.SelectionStart = 0;
							}
							else
							{
								this.SelectionStart = SelectionStart_Before - 2;
							}
						}
						else
						{
							if (SelectionStart_Before == 0)
							{
								this.SelectionStart = 0;
							}
							else
							{
								this.SelectionStart = SelectionStart_Before - 1;
							}
						}
						break;

					// Delete (and (Backspace or Cut) done by Metthod)
					case 3:
						// Delete or cut: when the comma count changes, the caret shifts by one
						// depending on whether the piece count before it fell or rose.
						if (Count_Separator_Before != Count_Separator_After)
						{
							if (SelectionStart_Before == 1 | SelectionStart_Before == 0)
							{
								if (SelectionStart_Before == 1)
									this.SelectionStart = 1;
								else
									this.SelectionStart = 0;
							}
							else
							{
								if (Separator_After < Separator_Before)
								{
									this.SelectionStart = SelectionStart_Before - 1;
								}
								else if (Separator_After > Separator_Before)
								{
									this.SelectionStart = SelectionStart_Before + 1;
								}
								else
								{
									this.SelectionStart = SelectionStart_Before;
								}
							}
							
						}
						else
						{
							this.SelectionStart = SelectionStart_Before;
						}
						break;

					// Change Negative to Positive
					case 4:
						// Negative to positive: the old caret is shifted to allow for the removed
						// minus and the regrouped commas, and a replaced selection sends it toward
						// the start.
						if (SelectionStart_Before != Length_Text_Before)
						{
							SelectionStart_Negative_Before = SelectionStart_Before - 2;
						}
						
						if(SelectionStart_Before == Length_Text_Before)
						{
							SelectionStart_Negative_Before = SelectionStart_Before;
						}
						
						if (SelectionStart_Before == 0)
						{
							SelectionStart_Negative_Before = SelectionStart_Before - 1;
						}

						if(Check_Selected_Text == true)
						{
							if (SelectionStart_Before == 0 | SelectionStart_Before == 1)
							{
								SelectionStart_Negative_Before = 0;
							}
							else
							{
								SelectionStart_Negative_Before = SelectionStart_Before - 2;
							}
						}
						
						if (Count_Separator_Before != Count_Separator_After)
						{
							if (Check_Selected_Text == true)
							{
								if (SelectionStart_Negative_Before == 0)
								{
									if (Check_Selected_Text == true)
									{
										this.SelectionStart = 0;
									}
									else
									{
										this.SelectionStart = 1;
									}
								}
								else
								{
									this.SelectionStart = SelectionStart_Negative_Before;
								}
							}
							else
							{
								this.SelectionStart = SelectionStart_Negative_Before + 2;
							}
						}
						else
						{
							if (Check_Selected_Text == true)
							{
								this.SelectionStart = 0;
							}
							else
							{
								this.SelectionStart = SelectionStart_Negative_Before + 1;
							}
						}
						break;

					// Paste Text
					case 5:
						// Text is not the same, which means some of selected text is replaced by paste text or some separator is deleted

						if (Count_Separator_Before != Count_Separator_After)
						{
							if (Check_Selected_Text == true)
							{
								// Paste: the caret goes after the inserted digits plus any change
								// in commas, and, for a replaced selection, plus the commas it
								// held. E.g. "5" with the caret at 1 and "000" pasted gives
								// "5,000", so the caret moves to 1+3+1=5.
								this.SelectionStart = SelectionStart_Paste_Text + Paste_Text_Length + (Count_Separator_After - Count_Separator_Before) + Paste_Separator_Text_Length;
							}
							else
							{
								this.SelectionStart = SelectionStart_Paste_Text + Paste_Text_Length + (Count_Separator_After - Count_Separator_Before);
							}
						}
						else
						{
							if (Check_Selected_Text == true)
							{
								this.SelectionStart = SelectionStart_Paste_Text + Paste_Text_Length + Paste_Separator_Text_Length;
							}
							else
							{
								this.SelectionStart = SelectionStart_Paste_Text + Paste_Text_Length + (Count_Separator_After - Count_Separator_Before);
							}
						}
						break;

					// Ctrl + Z
					case 6:
						// Undo alternates: the first restores the entry text fully selected, and
						// the next restores the last text with its caret. Mode goes back to 1 for
						// normal typing.
						if (bFirst_Undo == true)
						{
							this.Text = sFirst_Text;
							this.SelectAll();
							bFirst_Undo = false;
						}
						else
						{
							this.Text = sLast_Text;
							this.Select(nLast_SelectionStart, 0);
							bFirst_Undo = true;
						}

						Mode = 1;
						break;
				}
			}

			// For a lone "0", the caret sits after the zero, so a typed digit parses as e.g. "05"
			// and replaces it.
			if (this.Text.Length == 1 && this.Text == "0")
			{
				this.SelectionStart = 1;
			}

			base.OnTextChanged(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			// Stops the minus stripping set by the minus key from carrying over to the next visit.
			Negative_To_Positive = false;

			base.OnLeave(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			// Takes the entry snapshot for Ctrl+Z and arms the first undo.
			bFirst_Undo = true;
			sFirst_Text = this.Text;
			base.OnEnter(e);
		}

		protected virtual void OnCut(EventArgs e)
		{
			// Does the same bookkeeping as the Delete key, but with the caret as it is when the
			// message arrives. The text itself is removed by the base handling in WndProc.
			if (this.SelectionStart != this.Text.Length && this.Text.Substring(this.SelectionStart, 1) == "," && this.SelectedText == string.Empty)
			{
				Delete_Money_Separator = 2; // Delete Separator and 1 word after
			}
			SelectionStart_Before = this.SelectionStart;
			Separator_Before = this.Text.Substring(0, SelectionStart_Before).Split(new char[] { ',' }).Length;
			Mode = 3;
		}

		protected virtual void OnPaste(EventArgs e)
		{
			if (this.SelectedText == string.Empty)
			{
				Check_Selected_Text = false;
			}
			else
			{
				Check_Selected_Text = true;
			}

			Count_Separator_Before = this.Text.Split(new char[] { ',' }).Length - 1; // This is the amount of Separator before paste text
			SelectionStart_Paste_Text = this.SelectionStart;
			Paste_Separator_Text_Length = this.SelectedText.Split(new char[] { ',' }).Length - 1; // This is the amount of Separator in Selected Text
			Mode = 5;

			// Digit limit for a paste: 11, or 5 when MaxLength is 6, counted without commas.
			int nMaxLength = 11;
			if (MaxLength == 6)
			{
				nMaxLength = MaxLength - 1;
			}

			// Get "text" on Clipboard
			string strClipboard = Clipboard.GetText(TextDataFormat.Text);

			// Delete ","
			strClipboard = strClipboard.Replace(",", "");
			// After commas and minus signs are removed, the loop keeps only the first run of
			// digits. E.g. "ab 1,234 cd" gives "1234".
			strClipboard = strClipboard.Replace("-", "");

			// Get Numeric
			bool bFind_Number_In_strClipboard = false;
			int nStart_Pos_in_strClipboard = 0;
			int nLength_in_strClipboard = 0;
			for (int i = 0, j = strClipboard.Length; i < j; ++i)
			{
				string sTemp_strClipboard;
				sTemp_strClipboard = strClipboard.Substring(i, 1);

				ushort nTemp_strClipboard;
				// Check Char is Not Numeric
				if (ushort.TryParse(sTemp_strClipboard, out nTemp_strClipboard) == false)
				{
					if (bFind_Number_In_strClipboard == true)
					{
						nLength_in_strClipboard = i - nStart_Pos_in_strClipboard;
						break;
					}
					// Char is Numeric
				}
				else
				{
					if (bFind_Number_In_strClipboard == false)
					{
						nStart_Pos_in_strClipboard = i;
						bFind_Number_In_strClipboard = true;
					}
				}

				// Check if last Char is Numeric
				if (i == j - 1 && bFind_Number_In_strClipboard)
				{
					nLength_in_strClipboard = j - nStart_Pos_in_strClipboard;
				}
			}

			if (nLength_in_strClipboard != 0)
			{
			    strClipboard = strClipboard.Substring(nStart_Pos_in_strClipboard, nLength_in_strClipboard); // All Number & first Char is Number
			}
			else
			{
				// A clipboard with no digits only clears the selection.
				this.SelectedText = "";
				return;
			}

			string strOriginalText = this.Text;
			strOriginalText = strOriginalText.Replace(",", "");
			string strSelectedText = this.SelectedText;
			strSelectedText = strSelectedText.Replace(",", "");

			int nTextLen = strOriginalText.Length;
			// A lone "0" with the caret after it counts as no digits, so the paste takes its
			// place.
			if (nTextLen == 1 && strOriginalText == "0" && this.SelectionStart == 1)
			{
				nTextLen = 0;
			}
			int nClipboardTextlen = strClipboard.Length;
			int nSelectedTextLen = strSelectedText.Length;
			// Room is the limit minus the digits outside the selection. E.g. limit 11 and
			// "1,234,567" give 4, so a paste of "123456" inserts only "1234".
			int nAvaliableLength = nMaxLength - (nTextLen - nSelectedTextLen);

			if (nAvaliableLength <= 0)
			{ 
				// if (no more slots for more numbers to be input in the TextBox), don't do anything
			}
			else if (nAvaliableLength >= nClipboardTextlen)
			{
				Paste_Text_Length = strClipboard.Length;
				this.SelectedText = strClipboard;

			}
			else
			{
				Paste_Text_Length = nAvaliableLength;
				this.SelectedText = strClipboard.Substring(0, nAvaliableLength);
			}

		}

		protected override void WndProc(ref Message m)
		{ 
			switch (m.Msg)
			{
				case WM_PASTE:
					// A full box with no selection takes no paste. With clipboard text, the paste
					// is done here and the native paste is skipped by returning; with none, the
					// message goes on to the base.
					if (this.Text.Length == this.MaxLength && this.SelectedText == "")
					{ 
						// if (the TextBox is at its maximum amount of characters), return;
						return; 
					}
					if (Clipboard.GetText().Length > 0) // Check getting text is not null
					{
						OnPaste(new EventArgs());
						return;
					}
					break;
				case WM_DELETE:
					OnCut(new EventArgs());
					break;
				// Cut with no selection is dropped. Otherwise the selection is copied and recorded
				// here, and the base handling then removes it.
				case WM_CUT:
					if (this.SelectedText == "")
					{
						return;
					}
					Clipboard.SetText(this.SelectedText);
					OnCut(new EventArgs());
					break;
				default:
					break;
			}
				
			base.WndProc(ref m);
		}
	}
}
