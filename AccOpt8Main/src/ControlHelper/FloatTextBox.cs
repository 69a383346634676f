/*
 * Formats a numeric text box as a grouped decimal with two or three fractional digits, and adds a
 * second text box that caps input by its Shift_JIS byte count. In FloatTextBox, OnKeyDown and
 * OnKeyPress read the caret and selection and remove characters around the dot themselves. They
 * store the intended caret position in the shared field n. OnTextChanged then strips commas,
 * reformats with FORMAT_FLOAT and restores the caret from n. WndProc routes paste, cut and clear
 * messages to OnPaste and OnCut, and OnEnter records the starting text that Ctrl+Z uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace AccOpt8Main.ControlHelper
{
    /// <summary>
    /// FloatTextBox is textbox control that 
    /// Format text for decimal style, and allow input:
    /// , . 0 1 2 3 4 5 6 7 8 9 - +
    /// .Ctrl+Z available to Undo, Delete Key also available to delete selected value.
    /// .Mouse action of Cut, Copy , Paste all base from textbox behavior.
    /// </summary>
    public class FloatTextBox : TextBox
    {
        #region Variable
        /// <summary>
        /// variable use to change Caret Position
        /// </summary>
        int n = 0;

        /// <summary>
        /// Flag set when a key is pressed
        /// </summary>
        bool Flag = false;

        /// <summary>
        /// use check Key Of Dot
        /// </summary>
        bool bKeyOfDot = false;

        /// <summary>
        /// use check whether the dot was in the deleted selection
        /// </summary>
        bool bSelectDot = false;

        /// <summary>
        /// use with attribute [set, get]
        /// Contain value that control to display flote style 
        /// </summary>
        public string FORMAT_FLOAT = "{0:N3}";

        /// <summary>
        /// use with attribute [set, get]
        /// Contain value that control display of MaxLength
        /// </summary>
        public int MaxLength = 13;

        /// <summary>
        /// variable use for undo selction
        /// </summary>
        bool bUndo = false;

        /// <summary>
        /// Shows whether the next undo restores the first text
        /// </summary>
        private bool bFirst_Undo;

        /// <summary>
        /// Contain Last SelectionStart index of Textbox
        /// </summary>
        int nLast_SelectionStart = 0;

        /// <summary>
        /// Contain value of Text from First Enter to Textbox
        /// </summary>
        string sFirst_Text = "";

        /// <summary>
        /// Contain Last char that user inputed
        /// </summary>
        string sLast_Text = "";
        #endregion

        #region constant
        /// <summary>
        /// use to calculate MaxLength from Maxlength source.
        /// </summary>
        int MAX_LENGTH_INT_MT = 4;

        /// <summary>
        /// FORMAT_FLOAT with 2 decimal places
        /// </summary>
        private const String FORMAT_MONEY2 = "{0:N2}";
        /// <summary>
        /// FORMAT_FLOAT with 3 decimal places
        /// </summary>
        /// 
        private const String FORMAT_MONEY3 = "{0:N3}";

        /// <summary>
        /// Override of message Windows form of Paste
        /// </summary>
        private const int WM_PASTE = 0x0302;
        /// <summary>
        /// Override of message Windows form of Cut
        /// </summary>
        private const int WM_CUT = 0x0300;
        /// <summary>
        /// Override of message Windows form of Delete
        /// </summary>
        private const int WM_DELETE = 0x0303;

        /// <summary>
        /// Character code of Ctrl+Backspace
        /// </summary>
        private const int VK_CTRLBACKSPACE = 127;
        #endregion

        #region Private Function
        /// <summary>
        /// Create currency culture for example, ja-Jp, en-Us etc.
        /// This function manage [set, get] property for currency Symbol
        /// </summary>
        /// <param name="cultureInfo">CultureInfo instance</param>
        private void CreateCurrencyCulture(System.Globalization.CultureInfo cultureInfo)
        {
            // Replaces the culture's number format with a fresh NumberFormatInfo, so the N format
            // strings used with this culture produce ',' grouping and '.' as the decimal
            // separator; the dot-index and comma logic throughout the class depends on exactly
            // these two characters.
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            // The empty symbol and zero currency digits affect only currency formats; the N
            // formats used here take the default number settings.
            numberFormat.CurrencySymbol = String.Empty;
            numberFormat.CurrencyDecimalDigits = 0;
            cultureInfo.NumberFormat = numberFormat;
        }
        #endregion

        #region Override Function
        /// <summary>
        /// This overrride function is used for controling of the TextBox control key, 
        /// such as allow or not allow a key that user pressesd.
        /// </summary>
        /// <param name="e">KeyPressEventArgs</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Remembers the caret as the starting point for n; each branch below moves n to where
            // the caret should land, and OnTextChanged applies it after reformatting.
            n = SelectionStart;
            Flag = true;

            // Any character other than a digit or a control character is swallowed; only '-' and
            // '+' then act, toggling the sign in place, while '.' is handled in OnKeyDown instead.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;

                if (e.KeyChar.ToString().Equals("-"))
                {
                    // When the whole text is selected, the sign key first clears it, which
                    // OnTextChanged turns into '0.000', so the sign applies to zero.
                    if (SelectionLength == Text.Length)
                        Text = null;

                    // A minus is added only when none is present and the integer part, commas
                    // included, is shorter than MaxLength; pressing '-' on a value that already
                    // has one removes it, so the key toggles the sign.
                    if (!Text.Contains("-") && Text.Substring(0, Text.IndexOf(".")).Length < MaxLength)
                    {
                        // The inserted minus shifts every character one place right, so n follows
                        // it, and red text marks the value as negative.
                        n++;
                        Text = Text.Insert(0, "-");
                        ForeColor = Color.Red;

                        if ((Convert.ToDouble(Text) == 0) && !Text.Contains("-"))
                        {
                            ForeColor = Color.Black;
                        }
                    }
                    else if (Text.Contains("-"))
                    {
                        // Removing the leading minus shifts the text left, so the caret target
                        // moves back one, but never below zero.
                        if (n > 0)
                            n--;
                        Text = Text.Remove(0, 1);
                        ForeColor = Color.Black;
                    }
                }

                // '+' only clears an existing minus; on a positive value it changes nothing.
                if (e.KeyChar.ToString().Equals("+"))
                {
                    if (SelectionLength == Text.Length)
                        Text = null;

                    if (Text.Contains("-"))
                    {
                        if (n > 0)
                            n--;

                        Text = Text.Remove(0, 1);
                        ForeColor = Color.Black;
                    }
                }
            }

            // Allowed integer-digit count: with the default MaxLength of 13 this is 13 - 13/4 = 13
            // - 3 = 10 digits before the dot, counted without commas.
            int nMaxLength_int_x = MaxLength - MaxLength / (MAX_LENGTH_INT_MT);
            string text = Text.Replace(",", "");
            // Blocks typed characters when the caret is at the end of the text. They are also
            // blocked when the caret is in the integer part, that part already holds the maximum
            // digits, and the key replaces nothing: no selection, a lone comma selected, or a
            // selection starting at the dot. Example: '1,234,567,890.000' has 10 digits before the
            // dot, so a digit typed at position 0 is dropped.
            if ((n != Text.Length && text.IndexOf(".") == nMaxLength_int_x && n <= Text.IndexOf(".")
                && (SelectionLength == 0 || (SelectionLength == 1 && Text.Substring(SelectionStart, SelectionLength).Contains(","))
                || (SelectedText.Contains(".") && SelectionStart == Text.IndexOf("."))))
                || n == Text.Length)
            {
                if (!char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // A digit that overwrites a selection must not take the dot with it.
                if (Char.IsDigit(e.KeyChar))
                {
                    // If only the dot is selected, the selection collapses so the digit is
                    // inserted before the dot rather than replacing it.
                    if (SelectedText == ".")
                    {
                        this.Select(SelectionStart, 0);
                    }
                    else if (SelectedText.Contains(".") && SelectionStart <= Text.IndexOf(".") && !(SelectionLength == Text.Length))
                    {
                        // For a selection that starts in the integer part and crosses the dot, the
                        // selected fractional characters are removed first and the selected
                        // integer characters second, so the dot stays. Example: '12.345' with
                        // '2.3' selected removes the '3' after the dot and then the '2' before it.
                        int nRemove_start = Text.IndexOf(".") + 1;
                        int nSelectedText_last = SelectionStart + SelectionLength;
                        int nSelectedText_interger = Text.IndexOf(".") - SelectionStart;
                        int npaste = nSelectedText_last - nRemove_start;

                        Text = Text.Remove(nRemove_start, npaste);
                        Text = Text.Remove(SelectionStart, nSelectedText_interger);
                    }

                    // An accepted digit advances the caret target by one.
                    n++;
                }
            }

            #region code to handleKeyChar
            // Backspace (char 8) and char 127, which Ctrl+Backspace produces and which casts to
            // Keys.F16, are handled by hand so that the dot, the separators and the leading minus
            // survive deletion.
            if (char.IsControl(e.KeyChar))
            {
                // dot_index is the position just after the dot, the first fractional digit; the
                // selection values are captured before any Text assignment moves the caret.
                int dot_index = Text.IndexOf(".") + 1;
                int nSelectionStart = SelectionStart;
                int nSelectedText = SelectionLength;
                int nSelectedText_last = SelectionStart + SelectionLength;

                switch ((Keys)e.KeyChar)
                {
                    case Keys.Back:
                        if (nSelectedText == 0)
                        {
                            // Backspace right after the dot only steps the caret in front of the
                            // dot instead of deleting it; n drops by one, and by one more when the
                            // dot sits beyond index 1.
                            if (nSelectionStart == dot_index)
                            {
                                SelectionStart = nSelectionStart - 1;
                                n--;
                                if (Text.IndexOf(".") > 1)
                                {
                                    n--;
                                }
                            }
                            else if (nSelectionStart == 1 && Text.Substring(0, 1).Contains("-"))
                            {
                                // Deleting the leading minus with Backspace is refused; the sign
                                // changes only through '-' and '+'.
                                e.Handled = true;
                            }
                            else
                            {
                                // Otherwise the caret target steps back one, except at position 0
                                // or when the caret is at the dot of a one-character integer part.
                                if (!(n == Text.IndexOf(".") && Text.IndexOf(".") == 1) && nSelectionStart != 0)
                                {
                                    n--;
                                    string s = Text.Substring(SelectionStart - 1, 1);

                                    // When the character before the caret is a comma, the digit
                                    // before that comma is removed instead and the default
                                    // Backspace is cancelled. Example: with the caret after the
                                    // comma in '1,234.000', the '1' is removed and the reformat
                                    // gives '234.000'.
                                    if (s.Contains(","))
                                    {
                                        e.Handled = true;
                                        Text = Text.Remove(SelectionStart - 2, 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With a selection, the default deletion is cancelled and the text is
                            // rebuilt here.
                            e.Handled = true;

                            // A selection starting at the minus spares it: a lone selected minus
                            // is left untouched, otherwise the selection is shortened by one from
                            // the left and n moves with it.
                            if (Text.Substring(nSelectionStart, 1).Contains("-"))
                            {
                                if (nSelectedText == 1)
                                {
                                    return;
                                }
                                nSelectedText--;
                                nSelectionStart++;
                                n++;
                            }

                            // A selected lone dot or comma is not deleted; the caret just
                            // collapses in front of the dot, or after the comma.
                            if (this.SelectedText == ".")
                            {
                                this.Select(this.SelectionStart, 0);
                            }
                            else if (this.SelectedText == ",")
                            {
                                this.Select(this.SelectionStart + 1, 0);
                            }
                            else if (nSelectionStart > dot_index)
                            {
                                // Selection wholly in the fractional part: it is removed and the
                                // caret stays at its start, and OnTextChanged pads the fraction
                                // back to its fixed width.
                                Text = Text.Remove(nSelectionStart, nSelectedText);
                                SelectionStart = nSelectionStart;
                            }
                            else if ((nSelectionStart < Text.IndexOf(".")) && nSelectedText_last <= Text.IndexOf("."))
                            {
                                // Selection wholly inside the integer part: it is removed, and
                                // when it started at 0 and covered the whole integer part, the
                                // caret goes to 1, just after the '0' that the reformat produces.
                                Text = Text.Remove(nSelectionStart, nSelectedText);
                                if (SelectionStart == 0 && nSelectedText == dot_index - 1)
                                {
                                    SelectionStart = 1;
                                }
                                else
                                {
                                    SelectionStart = nSelectionStart;
                                }
                            }
                            else if (nSelectionStart <= Text.IndexOf(".") && nSelectedText_last > Text.IndexOf("."))
                            {
                                // Selection crossing the dot: its fractional part is removed
                                // first, because that only shifts characters to the right of the
                                // dot, and then its integer part, so the computed indices stay
                                // valid and the caret lands on the dot.
                                int nSelectedText_interger = Text.IndexOf(".") - nSelectionStart;
                                int npaste = nSelectedText_last - dot_index;

                                if (npaste > 0)
                                {
                                    Text = Text.Remove(dot_index, npaste);
                                }

                                Text = Text.Remove(nSelectionStart, nSelectedText_interger);
                                this.SelectionStart = this.Text.IndexOf(".");
                            }
                            else
                            {
                                Text = Text.Remove(dot_index, nSelectedText);
                                SelectionStart = nSelectionStart;
                            }
                        }
                        break;

                    // Ctrl+Backspace deletes from the start of the current part, integer or
                    // fraction, up to the caret, keeping the dot and any leading minus.
                    case Keys.F16:
                        e.Handled = true;
                        if (nSelectedText == 0)
                        {
                            int nval = 0;
                            // nval becomes 1 when a minus leads, so the integer-part removals
                            // below start after it.
                            if (Text.Substring(0, 1).Contains("-"))
                            {
                                nSelectionStart--;
                                n++;
                                nval = 1;
                            }
                            // Caret in the fraction: everything between the dot and the caret
                            // goes, and the caret lands just after the dot. Example: '12.345' with
                            // the caret at 5 removes '34', leaving '12.5' before reformatting.
                            if (nSelectionStart > dot_index)
                            {
                                int npaste = nSelectionStart - dot_index;
                                Text = Text.Remove(dot_index, npaste);
                                SelectionStart = this.Text.IndexOf(".") + 1;
                            }
                            else if (nSelectionStart == dot_index)
                            {
                                // Caret just after the dot: the integer part before it is removed
                                // and the caret lands on the dot.
                                Text = Text.Remove(nval, nSelectionStart - 1);
                                SelectionStart = this.Text.IndexOf(".");
                            }
                            else
                            {
                                // Caret inside the integer part: the integer characters before it
                                // are removed.
                                Text = Text.Remove(nval, nSelectionStart);
                                if (nSelectionStart == dot_index - 1)
                                {
                                    SelectionStart = this.Text.IndexOf(".");
                                }
                                else
                                {
                                    SelectionStart = nval;
                                }
                            }
                        }
                        else
                        {
                            // With a selection, Ctrl+Backspace follows the same cases as Backspace
                            // with a selection.
                            if (Text.Substring(nSelectionStart, 1).Contains("-"))
                            {
                                if (nSelectedText == 1)
                                {
                                    return;
                                }
                                nSelectedText--;
                                nSelectionStart++;
                                n++;
                            }

                            if (this.SelectedText == ".")
                            {
                                this.Select(this.SelectionStart, 0);
                            }
                            else if (this.SelectedText == ",")
                            {
                                this.Select(this.SelectionStart + 1, 0);
                            }
                            else if (nSelectionStart > dot_index)
                            {
                                Text = Text.Remove(this.SelectionStart, this.SelectionLength);
                                SelectionStart = nSelectionStart;
                            }
                            else if ((nSelectionStart < Text.IndexOf(".")) && nSelectedText_last <= Text.IndexOf("."))
                            {
                                Text = Text.Remove(nSelectionStart, nSelectedText);
                            }
                            else if (nSelectionStart <= Text.IndexOf(".") && nSelectedText_last > Text.IndexOf("."))
                            {
                                int nSelectedText_interger = Text.IndexOf(".") - nSelectionStart;
                                int npaste = nSelectedText_last - dot_index;

                                Text = Text.Remove(dot_index, npaste);
                                Text = Text.Remove(nSelectionStart, nSelectedText_interger);
                                this.SelectionStart = this.Text.IndexOf(".");
                            }
                            else
                            {
                                Text = Text.Remove(dot_index, this.SelectionLength);
                                SelectionStart = nSelectionStart;
                            }
                        }

                        break;
                }

            }
            #endregion

            // The base handler still raises KeyPress for listeners, and e.Handled decides whether
            // the character reaches the text.
            base.OnKeyPress(e);

        }
        /// <summary>
        /// This override function is used for control format of
        /// the TextBox Control.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // The culture is rebuilt on every change so that formatting always uses ',' grouping
            // and '.' decimals.
            CultureInfo cultureInfo = new CultureInfo("ja-JP");
            CreateCurrencyCulture(cultureInfo);

            //Format Max decimal places.
            string text = this.Text.Replace(",", string.Empty);
            // Extra fractional digits are cut off before parsing, so the format string never
            // rounds a typed digit up.
            int selected_dot_index2 = text.IndexOf(".");
            if (selected_dot_index2 > 0)
            {
                // The distance from the dot to the end includes the dot, so a value above 3 means
                // more than two decimals. Example: '1.2345' becomes '1.23' under FORMAT_MONEY2 and
                // '1.234' under FORMAT_MONEY3.
                int number_of_decimal_places = text.Length - selected_dot_index2;
                if (number_of_decimal_places > 3)
                {
                    if (FORMAT_FLOAT.Equals(FORMAT_MONEY2))
                    {
                        //Round off 2 decimal places.
                        text = text.Substring(0, selected_dot_index2 + 3);
                    }
                    else if (FORMAT_FLOAT.Equals(FORMAT_MONEY3))
                    {
                        //Round off 3 decimal places.
                        text = text.Substring(0, selected_dot_index2 + 4);
                    }
                }

            }

            // A signed zero such as '-0.00' would lose its minus in decimal formatting, so this
            // case keeps the text as is (a string argument ignores the N format) and puts the
            // caret on the dot.
            bool b = false;
            if (this.Text.Contains("-"))
            {
                if (this.Text.Replace("-", string.Empty).Equals("0.00"))
                {
                    b = true;
                }
            }

            if (b)
            {
                this.Text = string.Format(cultureInfo, FORMAT_FLOAT, this.Text);
                this.SelectionStart = this.Text.IndexOf(".");
            }
            else
            {
                decimal d;
                if (decimal.TryParse(text, out d))
                {
                    string bs = string.Format(cultureInfo, FORMAT_FLOAT, d);
                    // The reformat can shift the dot when commas appear or vanish, so n moves by
                    // the same amount. Example: '1234.000' has the dot at 4 and '1,234.000' has it
                    // at 5, so n grows by 1.
                    if (this.Text.IndexOf(".") > bs.IndexOf(".") && n > 0)
                    {
                        n--;
                    }
                    else if (this.Text.IndexOf(".") < bs.IndexOf(".") && n < bs.IndexOf("."))
                    {
                        n += bs.IndexOf(".") - this.Text.IndexOf(".");
                    }
                    this.Text = string.Format(cultureInfo, FORMAT_FLOAT, d);
                    // Decimal zero formats without a sign, so a typed minus on zero is put back
                    // when the result is '0.00'.
                    if (text.Contains("-") && this.Text.Equals("0.00"))
                    {
                        this.Text = this.Text.Insert(0, "-");
                    }
                }
                else
                {
                    // Text that does not parse, such as a lone or misplaced minus, has its minus
                    // moved to the front.
                    if (this.Text != "" && this.Text.Contains("-"))
                    {
                        this.Text = this.Text.Replace("-", string.Empty);
                        this.Text = this.Text.Insert(0, "-");
                    }
                }
            }

            // Emptied text becomes '0.000' with the caret after the zero; if the emptying came
            // from a dot-key deletion that included the dot, the caret goes after the dot instead.
            if (this.Text.Length == 0)
            {
                this.Text = "0.000";
                this.SelectionStart = 1;
                if (this.bSelectDot)
                {
                    this.bSelectDot = false;
                    int dotindexofNull = this.Text.IndexOf(".");
                    this.Select(dotindexofNull + 1, 0);
                }
            }

            // Assigning Text moves the caret to 0, so it is restored to n, the position the key
            // handlers computed.
            if (SelectionStart == 0)
                SelectionStart = n;
            // Ctrl+Z alternates between the text held on entry and the text held at the first
            // undo: one press restores sFirst_Text and selects all, and the next restores
            // sLast_Text with its caret.
            if (bUndo)
            {
                if (bFirst_Undo)
                {
                    Text = sFirst_Text;
                    SelectAll();
                    bFirst_Undo = false;
                }
                else
                {
                    Text = sLast_Text;
                    Select(nLast_SelectionStart, 0);
                    bFirst_Undo = true;
                }
                bUndo = false;
            }

            // After the dot key has replaced a selection, the caret is placed just after the dot
            // so typing continues in the fraction.
            if (bKeyOfDot)
            {
                int dotIndex = this.Text.IndexOf(".");
                this.Select(dotIndex + 1, 0);
                bKeyOfDot = false;
            }
            base.OnTextChanged(e);
        }
        /// <summary>
        /// This override function is used for showing
        /// result of decimal style when this textbox Control leave control
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLeave(EventArgs e)
        {
            // On leaving, the text, commas included, is parsed and rewritten in FORMAT_FLOAT; text
            // that fails to parse is left as it is.
            CultureInfo cultureInfo = new CultureInfo("ja-JP");
            CreateCurrencyCulture(cultureInfo);
            decimal d;
            if (decimal.TryParse(this.Text, out d))
            {
                this.Text = string.Format(cultureInfo, FORMAT_FLOAT, d);
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// This override function is to manage Event OnEnter of Textbox class
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnEnter(EventArgs e)
        {
            // Each focus entry resets undo: the text on entry becomes the first undo target, and
            // the next Ctrl+Z restores it.
            bFirst_Undo = true;
            sFirst_Text = Text;
            base.OnEnter(e);
        }
        #endregion


        /// <summary>
        /// This function is used for overidee the mouse Cut behavior.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnCut(EventArgs e)
        {
            // Runs before the base control handles cut or clear. When the selection crosses the
            // dot, it removes the selected digits itself and leaves an empty selection on the dot.
            int dot_index = Text.IndexOf(".") + 1;
            int nSelectionStart = SelectionStart;
            int nSelectedText = SelectionLength;
            int nSelectedText_last = SelectionStart + SelectionLength;
            n = SelectionStart;

            if (SelectionLength != 0)
            {
                // A leading minus is dropped from the selection range, and a lone selected minus
                // is left alone.
                if (Text.Substring(nSelectionStart, 1).Contains("-"))
                {
                    if (nSelectedText == 1)
                        return;
                    nSelectedText--;
                    nSelectionStart++;
                    n++;
                }

                // When the whole text is selected, nothing is removed here; n is set to 1 if the
                // text starts with a minus.
                if (SelectionLength == Text.Length)
                {
                    if (Text.Substring(SelectionStart, 1).Contains("-"))
                    {
                        n = 1;
                    }
                }
                else if (nSelectionStart <= Text.IndexOf(".") && nSelectedText_last > Text.IndexOf("."))
                {
                    int nSelectedText_interger = Text.IndexOf(".") - nSelectionStart;
                    int npaste = nSelectedText_last - dot_index;

                    // The fractional part is removed first and the integer part second, so the
                    // integer index computed earlier stays valid.
                    Text = Text.Remove(dot_index, npaste);
                    Text = Text.Remove(nSelectionStart, nSelectedText_interger);
                    this.SelectionStart = this.Text.IndexOf(".");
                }
                else if (nSelectionStart <= Text.IndexOf(".") && nSelectedText_last < Text.IndexOf("."))
                {
                    if (Text.Substring(this.SelectionStart, 1).Contains("-"))
                    {
                        Text = Text.Remove(nSelectionStart, nSelectedText);
                    }
                }
            }
        }
        /// <summary>
        /// This function is used for overidee the mouse Pasteg behavior.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnPaste(EventArgs e)
        {
            // Replaces the standard paste. It extracts a number from the clipboard, trims it so
            // the integer part stays within the digit limit (10 with MaxLength 13), keeps the dot
            // intact, and sets the caret after the inserted text.
            int nMAX_LENGTH_INT_MY = MaxLength - MaxLength / (MAX_LENGTH_INT_MT);
            n = SelectionStart;
            string sDummy = "";
            string s_src = "";

            // Commas and minus signs are stripped, so pasting never changes the sign.
            String sClip = Clipboard.GetText(TextDataFormat.Text);
            sClip = sClip.Replace(",", "");
            sClip = sClip.Replace("-", "");
            bool bFound = false;
            int b_paste = 0;
            int paste = 0;

            int nselected_text_paste = sClip.Length;
            // Finds the first run of digits and dots; ushort.TryParse on a single character
            // accepts only 0-9. Example: 'ab12.5x' gives b_paste 2 and paste 4, so '12.5' is used.
            for (int i = 0; i < nselected_text_paste; i++)
            {
                ushort unsigned_short;

                string s_test = sClip.Substring(i, 1);
                if (ushort.TryParse(s_test, out unsigned_short) || s_test == ".")
                {
                    if (!bFound)
                    {
                        b_paste = i;
                        bFound = true;
                    }
                }
                else
                {
                    if (bFound)
                    {
                        paste = i - b_paste;
                        break;
                    }
                }

                // A run reaching the end of the clipboard text has no terminating character, so
                // its length is set here.
                if (i == nselected_text_paste - 1 && bFound)
                {
                    paste = nselected_text_paste - b_paste;
                }

            }

            // A clipboard with no digits, or only a dot, just deletes the current selection.
            if (paste != 0)
            {
                sClip = sClip.Substring(b_paste, paste);
                if (sClip.Length == 1 && sClip.Contains("."))
                {
                    SelectedText = "";
                    return;
                }
            }
            else
            {
                SelectedText = "";
                return;
            }

            string ss = this.Text;
            ss = ss.Replace(",", "");
            // fIntegert_r counts the dot plus the fractional digits, for example 4 for '1234.000'.
            int fIntegert_r = ss.Length - ss.IndexOf(".");

            //Memory Selected text
            string sSelected = this.SelectedText;
            sSelected = sSelected.Replace(",", "");
            int sSelected_num = sSelected.Length;

            //Memory Selected text
            string ss_integer = "";
            // ss_integer holds the text before the caret when the caret is in the integer part.
            // The value '0' means that leading zero will vanish on reformat, so the later limits
            // allow one extra digit.
            if (this.SelectionStart <= this.Text.IndexOf("."))
            {
                ss_integer = ss.Substring(0, this.SelectionStart);

            }
            else
            {
                ss_integer = "";
            }

            int ssLength = ss.Length;
            if (ssLength == 1 && ss == "0" && this.SelectionStart == 1)
            {
                ssLength = 0;
            }

            //Set default of Selected text and Paster value to equal
            if (sSelected.Length != ss.Length)
            {
                int nDotindexPaste = sClip.IndexOf(".");
                if (nDotindexPaste > -1) // value -1 is not found.
                {
                    sDummy = sClip.Substring(0, nDotindexPaste);
                }
            }

            // Pasting a decimal over a selection that has no dot inserts only its integer part, so
            // the existing dot stays the only one.
            if (!sSelected.Contains(".") && sClip.Contains("."))
            {
                sClip = sDummy;
            }
            else
            {
                // With the caret at the dot and the integer part already full, nothing is pasted.
                if (this.SelectionStart == this.Text.IndexOf(".") && ss.IndexOf(".") == MaxLength - MaxLength / (MAX_LENGTH_INT_MT))
                {
                    return;
                }
                else if (sSelected.Contains(".") && !sClip.Contains("."))
                {
                    // Selection includes the dot but the clipboard has none. The room is the digit
                    // limit minus the integer digits outside the selection, the clipboard is cut
                    // to that, and a dot is appended to replace the selected one. Example:
                    // '1234.000' with '34.0' selected gives 10 - (4 - 2) = 8.
                    int nMaxLength_int = nMAX_LENGTH_INT_MY - (ss.IndexOf(".") - sSelected.IndexOf("."));

                    if (sClip.Length > nMaxLength_int)
                    {
                        if (ss_integer == "0")
                        {
                            sClip = sClip.Substring(0, nMaxLength_int + 1);
                        }
                        else
                        {
                            sClip = sClip.Substring(0, nMaxLength_int);
                        }
                    }
                    s_src = sClip;
                    sClip = sClip.Insert(sClip.Length, ".");
                }
                else if (sSelected.Contains(".") && sClip.Contains("."))
                {
                    // Both contain a dot, so each is split into its integer and fractional
                    // strings.
                    int sSelected_r = sSelected.Length - (sSelected.IndexOf(".") + 1);
                    string str_s_int = sSelected.Substring(0, sSelected.IndexOf("."));
                    string str_s_flote = sSelected.Substring(sSelected.IndexOf(".") + 1, sSelected_r);

                    int sClip_r = sClip.Length - (sClip.IndexOf(".") + 1);
                    string str_s_int_clip = sClip.Substring(0, sClip.IndexOf("."));
                    string str_s_flote_clip = sClip.Substring(sClip.IndexOf(".") + 1, sClip_r);

                    //Slide sClip string
                    int nMaxLength_int = nMAX_LENGTH_INT_MY - (ss.IndexOf(".") - str_s_int.Length);
                    // The clipboard's integer part is kept whole when it fits the room left;
                    // otherwise the clipboard text is cut to that many characters.
                    if (str_s_int_clip.Length > nMaxLength_int)
                    {
                        if (ss_integer == "0")
                        {
                            sClip = sClip.Substring(0, nMaxLength_int + 1);
                        }
                        else
                        {
                            sClip = sClip.Substring(0, nMaxLength_int);
                        }
                    }
                    else
                    {
                        sClip = str_s_int_clip;
                    }

                    sClip = sClip.Insert(sClip.Length, ".");

                    string str_s_flote_clip_paste = "";

                    // Nothing is pasted when the selection starts at the dot and the integer part
                    // already has MaxLength characters.
                    if (str_s_int.Length == 0 && ss.IndexOf(".") == MaxLength)
                    {
                        return;
                    }

                    // Clipboard decimals are kept only when the selection covers the whole integer
                    // part and two or three fractional digits, and then at most as many as were
                    // selected.
                    if (str_s_int.Length == ss.IndexOf(".") && (str_s_flote.Length == 2 || str_s_flote.Length == 3))
                    {
                        if (str_s_flote_clip.Length > str_s_flote.Length)
                        {
                            str_s_flote_clip_paste = str_s_flote_clip.Substring(0, str_s_flote.Length);
                        }
                        else
                        {
                            str_s_flote_clip_paste = str_s_flote_clip;
                        }
                    }
                    sClip = sClip.Insert(sClip.Length, str_s_flote_clip_paste);
                }
                else if (this.SelectionStart <= ss.IndexOf(".") && sClip.Length + this.SelectionStart > MaxLength)
                {
                    if (ss_integer == "0")
                    {
                        sClip = sClip.Substring(0, nMAX_LENGTH_INT_MY);
                    }
                    else if (this.SelectionLength == 0)
                    {
                        sClip = sClip.Substring(0, nMAX_LENGTH_INT_MY - ss.IndexOf("."));
                    }
                    else
                    {
                        sClip = sClip.Substring(0, nMAX_LENGTH_INT_MY - (ss.IndexOf(".") - sSelected_num));
                    }
                }
            }

            #region Check max length of Decimal
            // Final cap: MaxLength_selected is how many clipboard characters may go in at the
            // caret. Example: '1234.000' with the caret at 4 and no selection gives 10 - 4 + 0 =
            // 6, so '123456789' is pasted as '123456'.
            s_src = sClip;
            int sClipNum = sClip.Length;

            //Formula for check length is not over from textbox maxlength
            int MaxLength_selected = 0;
            if (this.SelectionStart <= this.Text.IndexOf("."))
            {
                if (this.SelectedText.Contains("."))
                {
                    if (ss_integer == "0")
                    {
                        MaxLength_selected = nMAX_LENGTH_INT_MY + fIntegert_r - ss.Length + sSelected_num + 1;
                    }
                    else
                    {
                        MaxLength_selected = nMAX_LENGTH_INT_MY + fIntegert_r - ss.Length + sSelected_num;
                    }
                }
                else
                {
                    if (ss_integer == "0")
                    {
                        MaxLength_selected = nMAX_LENGTH_INT_MY - ss.IndexOf(".") + sSelected_num + 1;
                    }
                    else
                    {
                        MaxLength_selected = nMAX_LENGTH_INT_MY - ss.IndexOf(".") + sSelected_num;
                    }
                }

                if (MaxLength_selected > 0)
                {
                    if (MaxLength_selected < sClipNum)
                    {
                        this.SelectedText = sClip.Substring(0, MaxLength_selected);
                        s_src = sClip.Substring(0, MaxLength_selected);
                    }
                    else
                    {
                        this.SelectedText = sClip;
                    }
                }
                else
                {
                    // No room left, so nothing is pasted.
                    return;
                }
            }
            else
            {
                // In the fractional part the clipboard text is inserted as is, and OnTextChanged
                // then cuts off the extra decimals.
                this.SelectedText = sClip;
            }
            #endregion

            // The caret ends after the inserted characters, measured from the caret position taken
            // on entry.
            this.SelectionStart = n + s_src.Length;
        }

        /// <summary>
        /// Override text box windows form message to control event OnPaste, OnCut
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            // Paste, cut and clear arrive as messages whether they come from shortcuts or the
            // context menu, so all of them pass through here.
            switch (m.Msg)
            {
                #region Mouse Paste
                //Ctrl + v
                case WM_PASTE:
                    //If Index is the Last character of string.
                    if (this.Text.IndexOf(".") == MaxLength &&
                        this.SelectedText == "" && !(this.SelectionStart > this.Text.IndexOf(".")))
                    {
                        // A paste is ignored when the integer part already has MaxLength
                        // characters and the caret, with no selection, sits in it.
                        return;
                    }
                    // Non-empty clipboard text is pasted by OnPaste and the message is not passed
                    // on; an empty clipboard falls through to the default handling.
                    if (Clipboard.GetText().Length > 0)
                    {
                        OnPaste(new EventArgs());
                        return;
                    }
                    break;
                #endregion

                //Mouse Delete
                case WM_DELETE: //Delete
                    // Clear runs the same dot-preserving adjustment as cut before the default
                    // handling.
                    OnCut(new EventArgs());
                    break;

                #region Mouse Cut
                //Ctrl + x
                case WM_CUT:
                    // Cut with no selection does nothing; otherwise the selection is copied to the
                    // clipboard first, since OnCut may change the text before the base handler
                    // runs.
                    if (this.SelectedText == "")
                    {
                        return;
                    }
                    Clipboard.SetText(this.SelectedText);
                    OnCut(new EventArgs());
                    break;
                #endregion
            }
            base.WndProc(ref m);
        }
        #region OnkeyDown function
        /// <summary>
        /// This function use for controling OnkeyDown function 
        ///     Key.Up = 38,
        ///     Key.Down = 40.
        ///     Key.Right = 39,
        ///     Key.Left = 37.
        ///     Key.Delete
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The selection values are captured up front because the Delete branch rewrites Text,
            // which moves the caret.
            int dot_index = Text.IndexOf(".") + 1;
            int nSelectionStart = SelectionStart;
            int nSelectedText = SelectionLength;
            int nSelectedText_last = SelectionStart + SelectionLength;
            #region Key Code
            switch (e.KeyCode)
            {
                // Up and Down are swallowed.
                case Keys.Up:
                    e.SuppressKeyPress = true;
                    break;

                case Keys.Down:
                    e.SuppressKeyPress = true;
                    break;

                case Keys.Left:
                    #region Key 37
                    // Ctrl+Left jumps by part: from the integer part to the start, from just after
                    // the dot to the dot, and from the fraction to just after the dot.
                    if (e.Control)
                    {
                        e.Handled = true;
                        if (nSelectionStart <= Text.IndexOf("."))
                        {
                            Select(0, 0);
                        }
                        else if (nSelectionStart == dot_index)
                        {
                            this.Select(this.Text.IndexOf("."), 0);
                        }
                        else
                        {
                            this.Select(this.Text.IndexOf(".") + 1, 0);
                        }

                    }
                    #endregion
                    break;

                case Keys.Right:
                    #region Key 39

                    // Ctrl+Right mirrors it: from the integer part to the dot, from the dot to
                    // just after it, and from the fraction to the end.
                    if (e.Control)
                    {
                        e.Handled = true;
                        if (nSelectionStart < Text.IndexOf("."))
                        {
                            this.Select(this.Text.IndexOf("."), 0);
                        }
                        else if (nSelectionStart == Text.IndexOf("."))
                        {
                            this.Select(this.Text.IndexOf(".") + 1, 0);
                        }
                        else
                        {
                            Select(Text.Length, 0);
                        }
                    }
                    #endregion
                    break;

                case Keys.Delete:
                    #region Key Delete
                    // Delete also sets the caret target n for OnTextChanged; at the end of the
                    // text it does nothing special.
                    n = SelectionStart;
                    if (!(nSelectionStart == Text.Length))
                    {
                        if (nSelectedText == 0)
                        {
                            // Delete at the dot removes the first fractional digit instead of the
                            // dot.
                            if (nSelectionStart == Text.IndexOf("."))
                            {
                                e.Handled = true;
                                Text = Text.Remove(Text.IndexOf(".") + 1, 1);
                            }

                            // Delete at a comma removes the digit after it and moves n past the
                            // comma.
                            if (Text.Substring(SelectionStart, 1).Contains(","))
                            {
                                n = SelectionStart + 1;
                                e.Handled = true;

                                Text = Text.Remove(SelectionStart + 1, 1);
                            }

                            // Delete on the minus is marked handled.
                            if (Text.Substring(SelectionStart, 1).Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // A selection starting at the minus is shortened to spare it, and a
                            // lone selected minus is left alone.
                            if (Text.Substring(nSelectionStart, 1).Contains("-"))
                            {
                                if (nSelectedText == 1)
                                {
                                    e.Handled = true;
                                    break;
                                }
                                nSelectedText--;
                                nSelectionStart++;
                                n++;
                            }

                            // A lone selected dot is not deleted; the selection just collapses.
                            if (this.SelectedText == ".")
                            {
                                e.Handled = true;
                                this.Select(this.SelectionStart, 0);
                            }
                            else if (this.SelectionLength == this.Text.Length)
                            {
                                if (Text.Substring(SelectionStart, 1).Contains("-"))
                                {
                                    n = 1;
                                }
                            }
                            else if (nSelectionStart <= this.Text.IndexOf(".") && nSelectedText_last > this.Text.IndexOf("."))
                            {
                                // Selection crossing the dot: the fraction part goes first, then
                                // the integer part, and the caret lands on the dot. After a
                                // dot-key deletion (bSelectDot) the caret goes just after the dot
                                // instead.
                                e.Handled = true;
                                int nSelectedText_interger = this.Text.IndexOf(".") - nSelectionStart;
                                int npaste = nSelectedText_last - dot_index;

                                Text = Text.Remove(dot_index, npaste);
                                this.Text = this.Text.Remove(nSelectionStart, nSelectedText_interger);
                                this.SelectionStart = this.Text.IndexOf(".");
                                // if selected key is dot
                                if (bSelectDot)
                                {
                                    this.SelectionStart = this.Text.IndexOf(".") + 1;
                                    bSelectDot = false;
                                }
                            }
                            else if (nSelectionStart <= this.Text.IndexOf(".") && nSelectedText_last < this.Text.IndexOf("."))
                            {
                                if (Text.Substring(this.SelectionStart, 1).Contains("-"))
                                {
                                    e.Handled = true;
                                    Text = Text.Remove(nSelectionStart, nSelectedText);
                                }
                            }
                        }
                    }
                    #endregion
                    break;

                case Keys.OemPeriod:
                    #region Dot Key   
                    // The dot key never inserts a dot, because OnKeyPress drops '.'; it moves to
                    // the fraction instead. With no selection, or a lone comma, dot or minus
                    // selected, the caret jumps after the dot.
                    if (ModifierKeys == Keys.None)
                    {
                        if ((SelectedText == "," || SelectedText == ".") ||
                            SelectionLength == 0 || SelectedText == "-")
                        {
                            int dotIndex = Text.IndexOf(".");
                            this.Select(dotIndex + 1, 0);
                        }
                        else
                        {
                            // Otherwise a Delete keystroke is queued to remove the selection.
                            // bKeyOfDot makes OnTextChanged put the caret after the dot, and
                            // bSelectDot records that the dot was part of the deleted selection.
                            SendKeys.Send("{DEL}");
                            bKeyOfDot = true;
                            if (SelectedText.Contains("."))
                            {
                                bSelectDot = true;
                            }
                        }
                    }
                    #endregion
                    break;

                case Keys.Z:
                    // Ctrl+Z stores the current text as sLast_Text while it differs from the text
                    // on entry, then calls OnTextChanged directly to swap. Example: entered with
                    // '1.000' and typed to '5.000', the first press shows '1.000' selected. On the
                    // second press the text equals sFirst_Text and bFirst_Undo is false, so
                    // '5.000' returns with its caret.
                    if (e.Control)
                    {
                        bUndo = true;

                        if (!Text.Equals(sFirst_Text))
                        {
                            sLast_Text = Text;
                            nLast_SelectionStart = SelectionStart;
                            bFirst_Undo = true;
                        }
                        else
                        {
                            if (bFirst_Undo)
                            {
                                sLast_Text = Text;
                                nLast_SelectionStart = SelectionStart;
                            }
                        }
                        OnTextChanged(e);
                    }
                    break;
            }
            #endregion
            base.OnKeyDown(e);
        }
        #endregion
    }

    /// <summary>
    /// Text box that limits input by its Shift_JIS byte count, MaxByteLength, checking each typed
    /// character and each paste before the base control sees them.
    /// </summary>
    public class MaxByteLengthTextBox : TextBox
    {
        private int _MaxByteLength;

        /// <summary>
        /// MaxByteLengthTextBoxの新しいインスタンスを初期化します。
        /// </summary>
        public MaxByteLengthTextBox() : base()
        {
            //実質的なデフォルト値、デフォルト値可変のため、_MaxByteLengthを使用
            MaxByteLength = 65535;
        }

        /// <summary>
        /// 入力文字数のバイト長
        /// </summary>
        [Category("動作")]
        [DefaultValue(65535)]
        [Description("エディット コントロールに入力できる最大文字バイト数を指定します。")]
        public virtual int MaxByteLength
        {
            get
            {
                return this._MaxByteLength;
            }
            set
            {
                if (this._MaxByteLength == value)
                {
                    return;
                }
                this._MaxByteLength = value;
            }
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Each typed character is checked by OnChar before the base control inserts it; a
                // handled character is dropped by returning early.
                case 0x0102:    //WM_CHAR
                    KeyPressEventArgs kpe = new KeyPressEventArgs((char)(int)m.WParam);
                    OnChar(kpe);
                    if (kpe.Handled)
                    { return; }
                    break;
                // The byte check on paste runs only when MaxLength characters could exceed
                // MaxByteLength bytes, since a Shift_JIS character takes at most two bytes. The
                // trimmed text from OnPaste replaces the selection and the message is consumed.
                case 0x302:     //WM_PASTE
                    if (MaxLength * 2 > MaxByteLength)
                    {
                        string s = OnPaste(new EventArgs());
                        Paste(s);
                        return;
                    }
                    break;
            }
            base.WndProc(ref m); //親クラスの処理実行
        }
        /// <summary>
        /// KeyDownイベント
        /// Ctrl+BackSpaceが機能しない不具合を修正
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    // Ctrl+Backspace is rebuilt from other keys: nothing at the start of the text,
                    // a Delete for a selection, otherwise Ctrl+Shift+Left then Delete to remove
                    // the word before the caret.
                    if (e.Control && (this.SelectionStart == 0) && (this.SelectionLength == 0))
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                    else if (e.Control && (this.SelectionLength > 0))
                    {
                        SendKeys.Send("{DELETE}");
                        e.SuppressKeyPress = true;
                        return;
                    }
                    else if (e.Control)
                    {
                        SendKeys.Send("^+{LEFT}{DELETE}");
                        e.SuppressKeyPress = true;
                        return;
                    }
                    break;
            }
            base.OnKeyDown(e); //親クラスの処理実行

        }
        /// <summary>
        /// Enterイベントの処理（IME変換値初期化）
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // Switching ImeMode to Disable and then to NoControl on entry resets the IME before
            // the base Enter handling.
            this.ImeMode = ImeMode.Disable;
            this.ImeMode = ImeMode.NoControl;
            base.OnEnter(e);
        }
        #region CharKeyPress予備
        /// <summary>
        /// CharKeyPress予備
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnChar(KeyPressEventArgs e)
        {
            // Control characters pass. Any other character is refused when the resulting byte
            // count (current text plus the character, minus the selection it replaces) would
            // exceed MaxByteLength. Example: with a limit of 10 and 9 bytes of text, a two-byte
            // character makes 11 and is dropped.
            if (!Char.IsControl(e.KeyChar))
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                int a = enc.GetByteCount(this.Text);
                int b = enc.GetByteCount(e.KeyChar.ToString());
                int c = enc.GetByteCount(this.SelectedText);
                if (a + b - c > MaxByteLength)
                { e.Handled = true; }
            }
        }
        /// <summary>
        /// Paste予備
        /// </summary>
        /// <param name="e"></param>
        /// <returns>貼り付ける文字列</returns>
        protected virtual string OnPaste(EventArgs e)
        {

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            // The clipboard text is measured in the same Shift_JIS encoding as the current text
            // and the selection.
            string s = System.Windows.Forms.Clipboard.GetText();
            string s2 = "";

            int li_all = enc.GetByteCount(this.Text);
            int li_clip = enc.GetByteCount(s); //クリップボードの coplength
            int li_selected = enc.GetByteCount(this.SelectedText); //選択バイト数
            // li_ok is the byte room left once the selection is removed. Example: a limit of 10
            // and 8 bytes of text with 2 selected gives 4.
            int li_ok = MaxByteLength - (li_all - li_selected);

            // No room gives an empty string, and a clipboard that fits is returned whole.
            if (li_ok <= 0)
            {
                return string.Empty;
            }
            else if (li_ok >= li_clip)
            {
                return s;
            }
            else
            {
                // Otherwise the longest prefix whose byte count fits is kept, growing one
                // character at a time until it no longer fits. For example, 4 bytes of room and
                // three two-byte characters yield the first two.
                for (int x = 1; x <= s.Length; x++)
                {
                    if (enc.GetByteCount(s.Substring(0, x)) <= li_ok)
                    {
                        s2 = s.Substring(0, x);
                    }
                    else
                    {
                        break;
                    }
                }
                return s2;
            }
        }
        #endregion
    }
}
