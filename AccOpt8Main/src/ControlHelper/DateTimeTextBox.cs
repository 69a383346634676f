/*
 * A MaskedTextBox for dates with '/' or '.' separators that takes over paste, cut and the message
 * named WM_DELETE in WndProc, and Ctrl+V in OnKeyDown. Pasted clipboard text is cut down to digits
 * and spaces and then written at the caret. Deleting, in OnDelete or by typing a digit over a
 * selection in OnKeyDown, turns the affected characters into spaces but leaves separators alone.
 * EditDateMaskCharacter then moves the spaces to the end of each field. Every path reads and sets
 * SelectionStart, so the result depends on the caret and selection at the time of the call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AccOpt8Main.ControlHelper
{
  public class DateTimeTextBox : MaskedTextBox
  {
    private const int WM_CUT = 0x0300;
    private const int WM_PASTE = 0x0302;
    private const int WM_DELETE = 0x0303;

    /// <summary>
    /// The mask; the date already in the box stays when the mask is set again or after the date
    /// (Mono's MaskedTextBox would clear it).
    /// </summary>
    public new string Mask {
      get { return base.Mask; }
      // The text is kept and put back only when the mask actually changes, so setting the same
      // mask again does nothing.
      set { if (base.Mask != value) { string strText = this.Text; base.Mask = value; this.Text = strText; } }
    }
    protected override void OnTextChanged(System.EventArgs e) {
      base.OnTextChanged(e);
    }
    protected override void OnLeave(System.EventArgs e) {
      base.OnLeave(e);
    }
    protected override void OnEnter(System.EventArgs e) {
      base.OnEnter(e);
    }
    protected virtual void OnPaste(System.EventArgs e) {
      // Slashes are removed first, and if nothing is left the paste does nothing.
      string strInsert = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
      strInsert = strInsert.Replace("/","");
      if (strInsert.Length == 0) {
        return;
      }
      string strTmp = "";
      string strMask = "";
      string strBefore = "";
      string strAfter = "";
      UInt16 num;
      Boolean boolNumStart = false;
      int iLen = strInsert.Length;
      int iPos = this.SelectionStart;
      int iMaskAddLen = 0;
      int iSelAdd = 0;
      //1文字目を取り出し
      string strFirst = strInsert.Substring(0,1);
      // The first character is kept whatever it is when the text has a '.' and the caret is at 0.
      // Otherwise it is kept only if it is a digit or a space.
      if (this.Text.Contains(".") && (this.SelectionStart == 0)) {
          strTmp = strFirst;
      } else {
        if (UInt16.TryParse(strFirst, out num) || strFirst == " ") {
          strTmp = strFirst;
        }
      }
      //数字のみを取り出し
      for (int i = 1; i < iLen; i++) {
        string strWk = strInsert.Substring(i, 1);
        if (UInt16.TryParse(strWk, out num) || strWk == " ") {
          if (!boolNumStart) {
            boolNumStart = true;
          }
          strTmp += strWk;
        } else {
          if (boolNumStart) {
            break;
          }
        }
      }
      //アサイン
      strInsert = strTmp+strMask;

      //editmask
      iMaskAddLen = strInsert.Length / 2;
      iSelAdd = iMaskAddLen;
      if (this.Text.Contains(".")) {
        if (strInsert.Length == 1 || strInsert.Length == 3 || strInsert.Length == 5) {
          if (iPos == 1 || iPos == 4 || iPos == 7) {
            iMaskAddLen ++;
            iSelAdd ++;
          }
        } else {
          if (iPos == 2 || iPos == 5 || iPos == 8) {
            iSelAdd --;
          }
        }
      } else {
        if (strInsert.Length == 1) {
          if (iPos == 4 || iPos == 7) {
            iMaskAddLen ++;
            iSelAdd ++;
          }
        } else if (strInsert.Length == 2) {
          if (iPos == 0  || iPos == 1) {
            iMaskAddLen --;
            iSelAdd --;
          }
          if (iPos == 2  || iPos == 5) {
            iSelAdd --;
          }
        } else if (strInsert.Length == 3 || strInsert.Length == 5 || strInsert.Length == 7) {
          if (iPos == 0) {
            iMaskAddLen --;
            iSelAdd --;
          }
          if (iPos == 1) {
            iSelAdd --;
          }
          if (iPos == 4) {
            iSelAdd ++;
            iMaskAddLen ++;
          }
        } else if (strInsert.Length == 4 || strInsert.Length == 6) {
          // For example, 4 digits pasted at position 0 give iMaskAddLen 1 and iSelAdd 0. That
          // overwrites 5 characters and leaves the caret at 4.
          if (iPos == 0) {
            iMaskAddLen --;
            iSelAdd -= 2;
          }
          if (iPos == 1) {
            iMaskAddLen --;
            iSelAdd --;
          }
          if (iPos == 2) {
            iSelAdd --;
          }
        }
      }
      
      // The text is rebuilt from the part before the caret, the digits, and whatever follows the
      // overwritten span. If that span runs to the end or past it, nothing follows. Selection
      // length is not used here.
      strBefore = this.Text.Substring(0, this.SelectionStart); 
      int iAfterPos = this.SelectionStart + strInsert.Length + iMaskAddLen;
      if (iAfterPos < this.Text.Length) {
        strAfter = this.Text.Substring(iAfterPos, this.Text.Length - iAfterPos);
      }
      string strFull = strBefore + strInsert + strAfter;
      this.Text = strFull;
      this.SelectionStart = strBefore.Length + strInsert.Length + iSelAdd;
    }
    protected virtual void OnDelete(System.EventArgs e) {
      int iPos = 0;
      int iLen = 0;
      // With no selection, the character before the caret is the target, as with Backspace.
      // Otherwise the target is the selection.
      iPos = (this.SelectionLength == 0) ? this.SelectionStart - 1 : this.SelectionStart ;
      iLen = (this.SelectionLength == 0) ? 1 : this.SelectionLength;
      // If the target is the first or last '/', a '.', before the start or past the end, and at
      // most one character is selected, only the caret moves (to no less than 0). For example,
      // with the caret just after '2024/', position 4 is the '/', so the caret moves to 4.
      if (iPos == this.Text.IndexOf("/") || iPos == this.Text.IndexOf(".") || iPos == this.Text.LastIndexOf("/") || iPos < 0 || this.Text.Length <= iPos)
      {
        if (this.SelectionLength <= 1) {
          if (iPos < 0) {
            iPos = 0;
          }
          this.SelectionStart = iPos;
          return;
        }
      }
      
      if (this.Text.Length > iPos) {
        var s = this.Text;
        var builder = new System.Text.StringBuilder(s);
        int idx = iPos;
        for (int i = 0; i < iLen; i++)
        {
          // Each covered character except '.' and '/' becomes a space, and positions past the end
          // are skipped.
          if (idx >= 0 && idx < builder.Length) {
            if (!(builder[idx] == '.' || builder[idx] == '/')) {
              builder[idx] = ' ';
            }
          }
          idx++;
        }
        // Spaces are then moved to the end of each field, and the caret is placed at iPos with no
        // selection.
        this.Text = EditDateMaskCharacter(builder.ToString());
        this.Select(iPos, 0);
      }
    }
    protected override void WndProc(ref System.Windows.Forms.Message m) {
      switch (m.Msg) {
      // These messages bypass the base control only when the clipboard holds text. Otherwise they
      // fall through to base.WndProc.
      case WM_PASTE:
        if (System.Windows.Forms.Clipboard.GetText().Length > 0) {
          this.OnPaste(new System.EventArgs());
          return;
        }
        break;
      case WM_DELETE:
        if (System.Windows.Forms.Clipboard.GetText().Length > 0) {
          this.OnDelete(new System.EventArgs());
          return;
        }
        break;
      case WM_CUT:
        if (System.Windows.Forms.Clipboard.GetText().Length > 0) {
          // Cut copies the selection to the clipboard before OnDelete blanks it. With nothing
          // selected the clipboard is left alone and the character before the caret is cleared.
          var st = this.SelectedText;
          if (!string.IsNullOrEmpty(st)) {
            System.Windows.Forms.Clipboard.SetText(st);
          }
          this.OnDelete(new System.EventArgs());          
          return;
        }
        break;
      }
      base.WndProc(ref m);
    }

    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e) {
      base.OnKeyPress(e);
    }
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e) {
      base.OnKeyDown(e);
      switch (e.KeyCode) {
      case System.Windows.Forms.Keys.V:
        if (e.Control) {
          if (System.Windows.Forms.Clipboard.GetText().Length > 0) {
            this.OnPaste(new System.EventArgs());
            // This stops the key from going on to the control once OnPaste has done the paste.
            e.SuppressKeyPress = true;
          }          
        }
        break;
      default:
        break;
      }
      //ファンクションキー以外
      if (!((e.KeyCode == System.Windows.Forms.Keys.ControlKey && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control) || (e.KeyCode == System.Windows.Forms.Keys.Menu && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt) || ((e.KeyCode >= System.Windows.Forms.Keys.F1 && e.KeyCode <= System.Windows.Forms.Keys.F12)))) {
        // isFilter is set for digits by KeyValue or for the digit-row and number-pad keys. When
        // ADX8Dlg.bWareki is set and the caret is at 0, any letter or digit counts.
        bool isFilter = char.IsNumber((char)e.KeyValue);
        if ((e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9) || (e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9)) {
          isFilter = true;
        }
        if (ADX8Dlg.bWareki && this.SelectionStart == 0) {
          isFilter = char.IsLetterOrDigit((char)e.KeyValue);
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Space) {
          e.SuppressKeyPress = true;
        } else if (e.KeyCode == System.Windows.Forms.Keys.OemMinus && e.Shift) {
          e.SuppressKeyPress = true;
        } else if (isFilter && this.SelectionLength > 0) {
          int iPos = 0;
          int iLen = 0;
          iPos = (e.KeyCode == System.Windows.Forms.Keys.Back && this.SelectionLength == 0) ? this.SelectionStart - 1 : this.SelectionStart ;
          iLen = (this.SelectionLength == 0) ? 1 : this.SelectionLength;
          if (iPos == this.Text.IndexOf("/") || iPos == this.Text.IndexOf(".") || iPos == this.Text.LastIndexOf("/") || iPos < 0 || this.Text.Length <= iPos)
          {
            if (this.SelectionLength <= 1) {
              if (iPos < 0) {
                iPos = 0;
              }
              this.SelectionStart = iPos;
              e.SuppressKeyPress  = true;
            }
          }
          
          if (this.Text.Length > iPos) {
            var s = this.Text;
            var builder = new System.Text.StringBuilder(s);
            int idx = iPos;
            for (int i = 0; i < iLen; i++)
            {
              if (idx >= 0 && idx < builder.Length) {
                if (!(builder[idx] == '.' || builder[idx] == '/')) {
                  builder[idx] = ' ';
                }
              }
              idx++;
            }
            this.Text = EditDateMaskCharacter(builder.ToString());
            this.Select(iPos, 0);
          }
        } else {
          // Any other key except Left, Right or a Shift combination collapses the selection to its
          // start.
          if (e.KeyCode != System.Windows.Forms.Keys.Left && e.KeyCode != System.Windows.Forms.Keys.Right && !e.Shift ) {
            this.Select(this.SelectionStart , 0);
          }
        }
      }
    }

    /// <summary>
    /// Splits on '.' and '/', compacts each field and joins the fields with no separators. For
    /// example, '2 24/0 /15' becomes '224 0 15'.
    /// </summary>
    private string EditDateMaskCharacter(string strSource) {
      String[] Strary = strSource.Split(new char[] { '.','/'});
      for (int i = 0; i < Strary.Length; i++)
      {
        Strary[i] = SortCharacter(Strary[i]);
      }
      String strResult = string.Empty;
      for (int i = 0; i < Strary.Length; i++)
      {
        strResult += Strary[i];
      }
      return strResult;
    }
    /// <summary>
    /// Removes the spaces and pads back to the original length, so digits move left and blanks
    /// collect at the end. For example, '1 2 ' becomes '12  '.
    /// </summary>
    private string SortCharacter(string strSource)
    {
      string strResult = strSource;
      strResult = strResult.Replace(" ", string.Empty);
      for (int i = strResult.Length; i < strSource.Length; i++)
      {
        strResult += " ";
      }
      return strResult;
    }
  }
}
