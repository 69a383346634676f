/*
 * Edits and stores the four date-and-amount rows of the dialog, two rows for the left block under
 * label1 and two for the right block under label4. Load fills the boxes with today's date, then
 * overwrites them with rows read through F81T_BLL.GetData. OK validates every row with
 * CheckInputData and only then writes all four rows through F81T_BLL.UpdateF81T. Most of the code
 * is the form-level KeyDown handler, which gives the masked date boxes field-by-field caret moves,
 * deletion that keeps the separators and the field layout, a two-step Ctrl+Z toggle, and a pop-up
 * MonthCalendar. The fields below carry that key-handling state between events.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class N012Dlg : Form
    {
        /// <summary>
        /// Top coordinate for the calendar panel, taken from the panel of the date box that has
        /// focus when Space opens the calendar.
        /// </summary>
        int nTopControl = 0;
        /// <summary>
        /// Name of the date box that last lost focus, set in MaskTextBox_Leave. The calendar writes
        /// its selected date back to this box, and Shift returns focus to it with Controls.Find.
        /// </summary>
        string strLastFocusControl = string.Empty;
        /// <summary>
        /// Rows read from F81T_BLL.GetData. GetF81T sets it to null if loading fails, and SetF81T
        /// reloads or rebuilds it before saving.
        /// </summary>
        List<F81T> lstF81TData = null;
        /// <summary>
        /// Passed to every F81T_BLL.UpdateF81T call. It is set to true only when the reloaded list
        /// in SetF81T already holds rows, and it is never reset to false.
        /// </summary>
        bool bRectExist = false;
        /// <summary>
        /// Number of rows handled, matching the four date boxes and four amount boxes. GetF81T,
        /// SetF81T and CheckInputData all loop this many times.
        /// </summary>
        int nListSize = 4;
        /// <summary>
        /// While true, MskTextBox_Enter skips its default field selection. CheckInputData sets it
        /// around its Focus calls so that the error-field selection it applies next is the one that
        /// remains.
        /// </summary>
        bool bIgnoreEvent = false;
        /// <summary>
        /// Baseline text for Ctrl+Z, captured when a date box is entered or left. It is also the
        /// text that MaskTextBox_TextChanged compares against.
        /// </summary>
        string sSaveUndoDateYearInfo = string.Empty;
        /// <summary>
        /// Text the box held just before the first Ctrl+Z, restored by the second Ctrl+Z. It is
        /// cleared on Leave.
        /// </summary>
        string sSaveUndoEditDateYearInfo = string.Empty;
        /// <summary>
        /// Caret start saved with sSaveUndoEditDateYearInfo so the second Ctrl+Z can restore the
        /// selection as well as the text.
        /// </summary>
        int nSaveUndoCursorIndex = 0;
        /// <summary>
        /// Selection length saved together with nSaveUndoCursorIndex.
        /// </summary>
        int nSaveUndoSeletedLength = 0;
        /// <summary>
        /// Ctrl+Z toggle state: true means the next press restores the baseline, and false means it
        /// restores the edited text.
        /// </summary>
        bool bBackFristSave = true;
        /// <summary>
        /// Set when a date box's text has moved away from its baseline or a custom delete has run.
        /// While it is false, Ctrl+Z is swallowed. Leave resets it.
        /// </summary>
        bool bTextChange = false;

        public N012Dlg()
        {
            // Builds the controls and wires every event handler used below.
            InitializeComponent();
        }

        private void N012Dlg_Load(object sender, EventArgs e)
        {
            // The calendar starts hidden and is shown only by Space in a date box.
            monthCalendar.Visible = false;
            pnMonthCalendar.Visible = false;

            // Order matters: InitInput puts today's date and the masks in place first, so any
            // stored rows loaded next overwrite those defaults.
            InitInput();
            GetF81T();
        }

        /// <summary>
        /// Sets fixed limits and defaults on the inputs. It caps each amount at 14 characters and
        /// fills all four date boxes with today's date. It then picks one of two masks based on
        /// ADX8Dlg.bWareki.
        /// </summary>
        private void InitInput()
        {
            // Fourteen characters is also the limit that CheckInputData and OpenCalculator check
            // amounts against.
            txtNumber_0.MaxLength = 14;
            txtNumber_1.MaxLength = 14;
            txtNumber_2.MaxLength = 14;
            txtNumber_3.MaxLength = 14;

            // Today's date is formatted with the invariant culture so the digits are always in
            // yyyyMMdd order whatever the user's culture, and then passed to
            // Common.ConvertToDateTime with "/" as separator.
            mskTxtDate.Text = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura,"/");
            mskTxtDate2.Text = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura,"/");
            mskTxtDate3.Text = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura,"/");
            mskTxtDate1.Text = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura,"/");

            // The caret offsets used throughout KeyDown come from these masks. With "&.99/99/99"
            // the era character is at 0, '.' at 1, year at 2–3, '/' at 4, month at 5–6, '/' at 7
            // and day at 8–9. With "9999/99/99" the year is at 0–3 and month and day sit at the
            // same offsets, so the caret position 10 is the end of either text.
            if (ADX8Dlg.bWareki)
            {
                mskTxtDate.Mask = "&.99\\/99\\/99";
                mskTxtDate1.Mask = "&.99\\/99\\/99";
                mskTxtDate2.Mask = "&.99\\/99\\/99";
                mskTxtDate3.Mask = "&.99\\/99\\/99";
            }
            else
            {
                mskTxtDate.Mask = "9999\\/99\\/99";
                mskTxtDate1.Mask = "9999\\/99\\/99";
                mskTxtDate2.Mask = "9999\\/99\\/99";
                mskTxtDate3.Mask = "9999\\/99\\/99";
            }
        }

        /// <summary>
        /// Saves only when all four rows pass validation; otherwise the dialog stays open with
        /// focus on the offending field. Close is called without setting a DialogResult.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!CheckInputData())
            {
                return;
            }

            // SetF81T reloads the stored rows itself, so it does not depend on what GetF81T left
            // in lstF81TData.
            SetF81T();
            this.Close();
        }

        /// <summary>
        /// Hides the calendar panel when the calendar loses focus, for example when Shift sends
        /// focus back to the date box.
        /// </summary>
        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            pnMonthCalendar.Visible = false;
        }

        /// <summary>
        /// DateSelected fires when the user picks a date, and the choice is copied into the date
        /// box that was active.
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            SetDateTime();
        }

        /// <summary>
        /// Copies the calendar's selection end into the date box named by strLastFocusControl,
        /// returns focus there and hides the calendar. The date is turned into a digit string by
        /// removing "/" from the current culture's short date format, and then converted with
        /// Common.ConvertToDateTime.
        /// </summary>
        private void SetDateTime()
        {
            // ToShortDateString follows the current culture, so only its '/' separators are
            // removed here.
            string strDate = monthCalendar.SelectionEnd.ToShortDateString().Replace("/", string.Empty);

            // Only the box whose name matches strLastFocusControl receives the date. If no name
            // matches, nothing is written, but the calendar is still hidden.
            if (strLastFocusControl == mskTxtDate.Name)
            {
                mskTxtDate.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                mskTxtDate.Focus();
            }


            if (strLastFocusControl == mskTxtDate1.Name)
            {
                mskTxtDate1.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                mskTxtDate1.Focus();
            }

            if (strLastFocusControl == mskTxtDate2.Name)
            {
                mskTxtDate2.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                mskTxtDate2.Focus();
            }

            if (strLastFocusControl == mskTxtDate3.Name)
            {
                mskTxtDate3.Text = Common.ConvertToDateTime(strDate, Common.EDateType.EDateTypeSura, "/");
                mskTxtDate3.Focus();
            }

            // Hiding both the panel and the calendar undoes both of the Visible settings made by
            // the Space key.
            pnMonthCalendar.Visible = false;
            monthCalendar.Visible = false;
        }

        // 編集確定イベントが発生するとき
        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // Recording the name on Leave works because focus leaves the date box when the
            // calendar takes it. SetDateTime and the Shift handling then know where to go back.
            strLastFocusControl = (sender as MaskedTextBox).Name;

            // Leaving makes the current text the new undo baseline and drops any pending redo
            // text, so Ctrl+Z never reaches across a focus change.
            sSaveUndoDateYearInfo = (sender as MaskedTextBox).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }

        // TextBox.Textが変更するイベント
        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {

            // An empty baseline never enables undo. A box that was entered or left while empty
            // therefore keeps Ctrl+Z swallowed until a delete key sets bTextChange.
            if (!(sender as MaskedTextBox).Text.Equals(sSaveUndoDateYearInfo) && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                bTextChange = true;
            }
        }

        /// <summary>
        /// With KeyPreview set on the form, this sees every key before the focused control. It
        /// branches on the active control's type: date boxes get caret, delete, clipboard and undo
        /// handling; amount boxes get the calculator; the calendar gets focus handling. Many
        /// branches defer their selection change with BeginInvoke. The queued call runs after this
        /// key event finishes, so the box's own handling of the same key cannot overwrite the new
        /// caret or selection.
        /// </summary>
        private void N012Dlg_KeyDown(object sender, KeyEventArgs e)
        {
            //Shiftが押されて、カレンダーがの時
            if (e.Shift)
            {
                // Shift while the visible calendar has focus sends focus back to the date box the
                // calendar was opened from.
                if ((this.ActiveControl is MonthCalendar) && (pnMonthCalendar.Visible))
                {
                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                }
            }

            //CtrlとＺが押されていた場合
            if (e.Control)
            {
                // Ctrl+Z in a date box toggles between the baseline text and the edited text. The
                // first press saves the edited text and caret and shows the baseline. The second
                // press puts the edited text and caret back.
                if (this.ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
                {
                    // If the text no longer equals the baseline, the user has edited since the
                    // last toggle, so the next press starts again from the undo step.
                    if (!(this.ActiveControl as MaskedTextBox).Text.Equals(sSaveUndoDateYearInfo))
                    {
                        bBackFristSave = true;
                    }

                    // Nothing has changed since entering, so the key is swallowed and the box's
                    // own Ctrl+Z does not run.
                    if (!bTextChange)
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    if (bBackFristSave)
                    {
                        // Saved before the text is replaced, so the second press can restore it.
                        sSaveUndoEditDateYearInfo = (this.ActiveControl as MaskedTextBox).Text;

                        nSaveUndoCursorIndex = (this.ActiveControl as MaskedTextBox).SelectionStart;
                        nSaveUndoSeletedLength = (this.ActiveControl as MaskedTextBox).SelectionLength;

                        //Undoを行う時
                        (this.ActiveControl as MaskedTextBox).Text = sSaveUndoDateYearInfo;
                        (this.ActiveControl as MaskedTextBox).Select(0, 0);
                        // The next Ctrl+Z will take the redo branch below.
                        bBackFristSave = false;
                    }
                    else
                    {
                        // This inner check is always true inside the else branch.
                        if (!bBackFristSave)
                        {
                            (this.ActiveControl as MaskedTextBox).Text = sSaveUndoEditDateYearInfo;

                            // Restoring the selection is queued so it applies after the text
                            // assignment and the key event have both been processed.
                            BeginInvoke(new MethodInvoker(() => {
                                (this.ActiveControl as MaskedTextBox).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                            }));

                            // Back to the undo step, so a further Ctrl+Z shows the baseline again.
                            bBackFristSave = true;
                        }
                    }
                }
            }

            // These cases are checked after the Shift and Ctrl blocks above, so a single key such
            // as Ctrl+Z can pass through both parts.
            switch (e.KeyCode)
            {
                // Ctrl+Up moves the caret to the start of the current or previous date field. An
                // existing selection just collapses to its start.
                case Keys.Up:
                    // Control.ModifierKeys is read here instead of e.Modifiers, so the test is for
                    // Ctrl held alone.
                    if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                    {
                        int nSelectionStart = (this.ActiveControl as MaskedTextBox).SelectionStart;

                        if ((this.ActiveControl as MaskedTextBox).SelectionLength != 0)
                        {
                            BeginInvoke(new MethodInvoker(() => {
                                (this.ActiveControl as MaskedTextBox).Select(nSelectionStart, 0);
                            }));
                        }
                        else
                        {
                            // Only caret positions within the ten-character date text are handled.
                            if (nSelectionStart >= 0 && nSelectionStart <= 10)
                            {
                                BeginInvoke(new MethodInvoker(() =>
                                {
                                    // Example: caret at 9 goes to 8 (day start), caret at 7 or 8
                                    // goes to 5 (month start), and caret at 3 to 5 in era mode
                                    // goes to 2 (year start). In Western mode, any caret up to 5
                                    // goes to 0.
                                    if (nSelectionStart > 8)
                                    {
                                        (this.ActiveControl as MaskedTextBox).Select(8, 0);
                                    }
                                    else if (nSelectionStart > 5)
                                    {
                                        (this.ActiveControl as MaskedTextBox).Select(5, 0);
                                    }
                                    else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                    {
                                        (this.ActiveControl as MaskedTextBox).Select(2, 0);
                                    }
                                    else
                                    {
                                        (this.ActiveControl as MaskedTextBox).Select(0, 0);
                                    }
                                }));
                            }
                        }
                    }
                    break;
                // Down is swallowed in every amount box and, with Alt held, also opens the
                // calculator. In date boxes, Ctrl+Down jumps the caret forward one field.
                case Keys.Down:
                    if (this.ActiveControl is CurrencyTextBox)
                    {
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            OpenCalculator();
                        }

                        e.SuppressKeyPress = true;
                    }
                    else if (this.ActiveControl is MaskedTextBox)
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            int nSelectionStart = (this.ActiveControl as MaskedTextBox).SelectionStart;

                            if ((this.ActiveControl as MaskedTextBox).SelectionLength != 0)
                            {
                                // With a selection, Ctrl+Down collapses it to its end: start plus
                                // length.
                                nSelectionStart = nSelectionStart + (this.ActiveControl as MaskedTextBox).SelectionLength;

                                BeginInvoke(new MethodInvoker(() => {
                                    (this.ActiveControl as MaskedTextBox).Select(nSelectionStart, 0);
                                }));
                            }
                            else
                            {
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        // Example in era mode: caret 0 or 1 goes to 2, caret 2 to
                                        // 4 goes to 5, caret 5 to 7 goes to 8, and anything later
                                        // goes to 10, the end of the text. In Western mode the
                                        // first step is skipped, so caret 0 to 4 goes to 5.
                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                        {
                                            (this.ActiveControl as MaskedTextBox).SelectionStart = 2;
                                        }
                                        else if (nSelectionStart < 5)
                                        {
                                            (this.ActiveControl as MaskedTextBox).SelectionStart = 5;
                                        }
                                        else if (nSelectionStart < 8)
                                        {
                                            (this.ActiveControl as MaskedTextBox).SelectionStart = 8;
                                        }
                                        else if (nSelectionStart < 10)
                                        {
                                            (this.ActiveControl as MaskedTextBox).SelectionStart = 10;
                                        }
                                        else
                                        {
                                            (this.ActiveControl as MaskedTextBox).SelectionStart = 10;
                                        }

                                    }));
                                }
                            }
                        }
                    }

                    break;
                // F12 and Escape work from any control because the form previews keys. They click
                // OK and Cancel so that the same Click handlers run.
                case Keys.F12:
                    btnOk.PerformClick();
                    break;
                case Keys.Escape:
                    this.CmdButton_1.PerformClick(); break;
                case Keys.Return:

                    // Enter is turned into a move to the next control in tab order. Panels and
                    // labels are skipped because the boxes sit inside panels.
                    e.SuppressKeyPress = true;

                    var nextControl = this.GetNextControl(this.ActiveControl, true);

                    while (nextControl is Panel || nextControl is Label)
                    {
                        nextControl = this.GetNextControl(nextControl, true);
                    }
                    // Focus returns false while the calendar is hidden, and then the next control
                    // gets focus. When the calendar can take focus it does, and the Enter key is
                    // passed on instead of being swallowed.
                    if (!monthCalendar.Focus())
                        nextControl.Focus();
                    else
                        e.SuppressKeyPress = false;
                    break;
                case Keys.Space:

                    // Space with no modifier in a date box opens the calendar next to that box,
                    // preselected with the box's date. The form grows by 160 pixels so the
                    // calendar fits below the row. monthCalendar_Leave shrinks it by the same
                    // amount.
                    if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                    {
                        pnMonthCalendar.Visible = true;
                        monthCalendar.Visible = true;

                        if (mskTxtDate.Focused)
                        {
                            // The calendar panel is placed just right of the panel holding the
                            // focused box and level with its top.
                            pnMonthCalendar.Left = panel1.Left + panel1.Width;
                            nTopControl = panel1.Top;

                            List<int> dateValue;

                            try
                            {
                                // Common.GetDateValue is expected to return year, month and day in
                                // indices 0, 1 and 2, as used by the DateTime constructor below.
                                // If it throws on an unreadable or incomplete date, today's date
                                // is used instead.
                                dateValue = Common.GetDateValue(mskTxtDate.Text);
                            }
                            catch
                            {
                                DateTime defaultTime = System.DateTime.Now.Date;

                                dateValue = Common.GetDateValue(defaultTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).Substring(0, 10));
                            }

                            // SelectionStart must fall inside MinDate and MaxDate set in the
                            // designer.
                            monthCalendar.SelectionStart = new System.DateTime(dateValue[0], dateValue[1], dateValue[2]);
                        }

                        if (mskTxtDate1.Focused)
                        {
                            pnMonthCalendar.Left = panel4.Left + panel4.Width;
                            nTopControl = panel4.Top;

                            List<int> dateValue;

                            try
                            {
                                dateValue = Common.GetDateValue(mskTxtDate1.Text);
                            }
                            catch
                            {
                                DateTime defaultTime = System.DateTime.Now.Date;

                                dateValue = Common.GetDateValue(defaultTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).Substring(0, 10));
                            }

                            monthCalendar.SelectionStart = new System.DateTime(dateValue[0], dateValue[1], dateValue[2]);
                        }

                        if (mskTxtDate2.Focused)
                        {
                            pnMonthCalendar.Left = panel2.Left + panel2.Width;
                            nTopControl = panel2.Top;

                            List<int> dateValue;

                            try
                            {
                                dateValue = Common.GetDateValue(mskTxtDate2.Text);
                            }
                            catch
                            {
                                DateTime defaultTime = System.DateTime.Now.Date;

                                dateValue = Common.GetDateValue(defaultTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).Substring(0, 10));
                            }

                            monthCalendar.SelectionStart = new System.DateTime(dateValue[0], dateValue[1], dateValue[2]);
                        }

                        if (mskTxtDate3.Focused)
                        {
                            pnMonthCalendar.Left = panel5.Left + panel5.Width;
                            nTopControl = panel5.Top;

                            List<int> dateValue;

                            try
                            {
                                dateValue = Common.GetDateValue(mskTxtDate3.Text);
                            }
                            catch
                            {
                                DateTime defaultTime = System.DateTime.Now.Date;

                                dateValue = Common.GetDateValue(defaultTime.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture).Substring(0, 10));
                            }

                            monthCalendar.SelectionStart = new System.DateTime(dateValue[0], dateValue[1], dateValue[2]);
                        }


                        pnMonthCalendar.Top = nTopControl;

                        // The form is enlarged only when Space opens the calendar.
                        // monthCalendar_Leave subtracts the same 160, so each opening should be
                        // matched by exactly one Leave.
                        this.Height = this.Height + 160;

                        monthCalendar.Focus();
                    }
                    else
                    {
                        // Space while the calendar itself has focus is swallowed.
                        if (this.ActiveControl is MonthCalendar)
                        {
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // Left at the start of a field selects the whole previous field, and from the
                // first field it wraps to the day. The key is not suppressed; the queued selection
                // replaces whatever the box's own Left handling did.
                case Keys.Left:
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        switch ((this.ActiveControl as MaskedTextBox).SelectionStart)
                        {
                            // Example: caret at 0 selects 8–9 (day). In era mode caret 2 selects
                            // the era character at 0. Caret 5 selects the year, which is 2–3 in
                            // era mode or 0–3 in Western mode, and caret 8 selects the month at
                            // 5–6.
                            case 0:
                                BeginInvoke(new MethodInvoker(() => {
                                    (this.ActiveControl as MaskedTextBox).Focus();
                                    (this.ActiveControl as MaskedTextBox).Select(8, 2);
                                }));
                                break;

                            // In Western mode offset 2 is inside the year, so nothing special
                            // happens there.
                            case 2:
                                if (ADX8Dlg.bWareki)
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(0, 1);
                                    }));
                                }
                                break;
                            case 5:
                                if (ADX8Dlg.bWareki)
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(2, 2);
                                    }));
                                }
                                else
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(0, 4);
                                    }));
                                }
                                break;
                            case 8:
                                BeginInvoke(new MethodInvoker(() => {
                                    (this.ActiveControl as MaskedTextBox).Focus();
                                    (this.ActiveControl as MaskedTextBox).Select(5, 2);
                                }));
                                break;
                        }
                    }
                    break;
                // Right at the start of a field selects the whole next field, and from the day it
                // wraps to the first field. Positions inside a field are left to the box's normal
                // caret movement.
                case Keys.Right:
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        switch ((this.ActiveControl as MaskedTextBox).SelectionStart)
                        {
                            // Example in Western mode: caret 0 selects the month at 5–6, because
                            // the four-digit year already spans 0–3. In era mode caret 0 selects
                            // the year at 2–3 instead.
                            case 0:
                                if (ADX8Dlg.bWareki)
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(2, 2);
                                    }));
                                }
                                else
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(5, 2);
                                    }));
                                }
                                break;
                            case 2:
                                if (ADX8Dlg.bWareki)
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(5, 2);
                                    }));
                                }
                                break;
                            case 5:
                                BeginInvoke(new MethodInvoker(() => {
                                    (this.ActiveControl as MaskedTextBox).Focus();
                                    (this.ActiveControl as MaskedTextBox).Select(8, 2);
                                }));
                                break;
                            // From the day field, Right wraps to the era character in era mode or
                            // the four-digit year in Western mode.
                            case 8:
                                if (ADX8Dlg.bWareki)
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(0, 1);
                                    }));
                                }
                                else
                                {
                                    BeginInvoke(new MethodInvoker(() => {
                                        (this.ActiveControl as MaskedTextBox).Focus();
                                        (this.ActiveControl as MaskedTextBox).Select(0, 4);
                                    }));
                                }
                                break;
                        }
                    }
                    break;
                // Delete blanks characters in place instead of removing them, so the separators
                // keep their positions. Each segment is then left-packed by EditDateMaskCharacter.
                // If any custom deletion happens, the key is swallowed.
                case Keys.Delete:
                    
                    int nTextminIndex = 0;
                    int nRemoveTextCount = 0;
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        // Alt+Delete is swallowed with no other effect.
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // Shift+Delete with a selection first copies it to the clipboard, and then
                        // the selection is blanked below, giving a cut.
                        if (Control.ModifierKeys == Keys.Shift && !string.IsNullOrEmpty((this.ActiveControl as MaskedTextBox).SelectedText))
                        {
                            Clipboard.SetText((this.ActiveControl as MaskedTextBox).SelectedText);
                        }

                        // When everything is selected, the text is simply cleared. The key is not
                        // suppressed in this case.
                        if ((this.ActiveControl as MaskedTextBox).SelectionLength == (this.ActiveControl as MaskedTextBox).TextLength)
                        {
                            (this.ActiveControl as MaskedTextBox).Text = string.Empty;
                            bTextChange = true;
                            break;
                        }

                        // For Delete the index is always the selection start, because e.KeyCode is
                        // Delete in this case.
                        nTextminIndex = e.KeyCode == Keys.Back && (this.ActiveControl as MaskedTextBox).SelectionLength == 0 ? (this.ActiveControl as MaskedTextBox).SelectionStart - 1
                        : (this.ActiveControl as MaskedTextBox).SelectionStart;
                        // Without a selection one character is removed, otherwise the whole
                        // selection.
                        nRemoveTextCount = (this.ActiveControl as MaskedTextBox).SelectionLength == 0 ? 1 : (this.ActiveControl as MaskedTextBox).SelectionLength;

                        // When the caret sits on the '.' or either '/', or at or beyond the end, a
                        // plain Delete only moves the caret there and removes nothing. Separators
                        // therefore can never be blanked one at a time.
                        if ((nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf("/")
                        || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf(".")
                        || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.LastIndexOf("/") || nTextminIndex < 0)
                        || (this.ActiveControl as MaskedTextBox).Text.Length <= nTextminIndex)
                        {
                            if ((this.ActiveControl as MaskedTextBox).SelectionLength <= 1)
                            {
                                if (nTextminIndex < 0)
                                {
                                    nTextminIndex = 0;
                                }
                                (this.ActiveControl as MaskedTextBox).SelectionStart = nTextminIndex;
                                bTextChange = true;
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        // Blanking starts at the index and skips any '.' or '/' inside the range,
                        // so a selection across a separator clears the digits on both sides.
                        if ((this.ActiveControl as MaskedTextBox).Text.Length > nTextminIndex)
                        {
                            string sMaskText = (this.ActiveControl as MaskedTextBox).Text;
                            StringBuilder sbMaskText = new StringBuilder(sMaskText);
                            var nRemoveTextIndex = nTextminIndex;

                            // Ctrl+Delete with no selection clears two positions, one two-digit
                            // field. In Western mode, an index before 2 stretches the count to
                            // reach position 3. Example: index 0 gives 2 + 2 = 4 and clears the
                            // whole year, and index 1 gives 3 and clears positions 1 to 3.
                            if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && (this.ActiveControl as MaskedTextBox).SelectionLength == 0)
                            {
                                nRemoveTextCount = 2;

                                if (!ADX8Dlg.bWareki && nTextminIndex < 2)
                                {
                                    nRemoveTextCount = nRemoveTextCount + (2 - nTextminIndex);
                                }
                            }

                            for (int i = 0; i < nRemoveTextCount; i++)
                            {
                                if (nRemoveTextIndex >= 0 && nRemoveTextIndex < sbMaskText.Length &&
                                    sbMaskText[nRemoveTextIndex] != '.' && sbMaskText[nRemoveTextIndex] != '/')
                                {
                                    sbMaskText[nRemoveTextIndex] = ' ';
                                }

                                nRemoveTextIndex = nRemoveTextIndex + 1;
                            }

                            (this.ActiveControl as MaskedTextBox).Text = EditDateMaskCharacter(sbMaskText.ToString());

                            (this.ActiveControl as MaskedTextBox).Select(nTextminIndex, 0);

                            // Marking the text as changed enables Ctrl+Z even when the baseline is
                            // empty.
                            bTextChange = true;

                            e.SuppressKeyPress = true;
                        }
                    }
                    
                    break;
                // Backspace mirrors Delete but works on the character before the caret. It steps
                // over separators and has a Ctrl/Shift form that clears a whole field.
                case Keys.Back:
                    if (this.ActiveControl is MaskedTextBox)
                    {

                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // Selecting everything and pressing Backspace clears the text. The key is
                        // not suppressed here either.
                        if ((this.ActiveControl as MaskedTextBox).SelectionLength == (this.ActiveControl as MaskedTextBox).TextLength)
                        {
                            (this.ActiveControl as MaskedTextBox).Text = string.Empty;
                            bTextChange = true;
                            break;
                        }

                        // With no selection, Backspace targets the character before the caret
                        // (start minus 1); with a selection, it targets the selection start.
                        nTextminIndex = e.KeyCode == Keys.Back && (this.ActiveControl as MaskedTextBox).SelectionLength == 0 ? (this.ActiveControl as MaskedTextBox).SelectionStart - 1 : (this.ActiveControl as MaskedTextBox).SelectionStart;
                        nRemoveTextCount = (this.ActiveControl as MaskedTextBox).SelectionLength == 0 ? 1 : (this.ActiveControl as MaskedTextBox).SelectionLength;

                        // At the very start (index -1) or past the end, the caret is just placed
                        // and nothing is removed.
                        if (nTextminIndex < 0 || (this.ActiveControl as MaskedTextBox).Text.Length <= nTextminIndex)
                        {
                            if ((this.ActiveControl as MaskedTextBox).SelectionLength <= 1)
                            {
                                if (nTextminIndex < 0)
                                {
                                    nTextminIndex = 0;
                                }

                                (this.ActiveControl as MaskedTextBox).SelectionStart = e.KeyCode == Keys.Back ? nTextminIndex : nTextminIndex + nRemoveTextCount;
                                bTextChange = true;
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        // If the target is a separator, the target moves back one more so
                        // Backspace after '/' or '.' erases the digit before it. Example: caret at
                        // 5 gives index 4, which is '/', so index 3 is blanked.
                        if ((nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf("/")
                        || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf("."))
                        || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.LastIndexOf("/"))
                        {
                            if ((this.ActiveControl as MaskedTextBox).SelectionLength == 0)
                            {
                                nTextminIndex--;
                            }

                            // A one-character selection is first collapsed. With Ctrl it steps
                            // back past the separator as well.
                            if ((this.ActiveControl as MaskedTextBox).SelectionLength == 1)
                            {
                                (this.ActiveControl as MaskedTextBox).SelectionLength = 0;

                                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control))
                                {
                                    nTextminIndex--;
                                }
                            }
                        }

                        // Ctrl, Shift or Ctrl+Shift with Backspace and no selection clears a field
                        // instead of one character.
                        if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && (this.ActiveControl as MaskedTextBox).SelectionLength == 0)
                        {
                            //[Shift]+ [Ctrl]+ [BackSpace]で前項目の［年］から当項目の［日］までをクリアする。
                            if (ADX8Dlg.bWareki == false && nTextminIndex <= 4)
                            {
                                // Western mode with index up to 4 clears everything from 0 through
                                // the index. Example: caret at 5 moves to index 3 above, so the
                                // count is 4 and the whole year is cleared.
                                nRemoveTextCount = nTextminIndex + 1;
                                nTextminIndex = 0;
                            }
                            else
                            {

                                // Otherwise the two positions ending at the index are cleared.
                                // Example: caret at 10 gives index 9, then index 8 with count 2,
                                // which clears the day.
                                nRemoveTextCount = 2;

                                if (nTextminIndex > 0)
                                {
                                    nTextminIndex = nTextminIndex - 1;
                                }

                                // If stepping back lands on a separator, the range shrinks to the
                                // single digit after it. Example: caret at 9 gives index 8, then
                                // 7, which is '/', so only position 8 is cleared.
                                if ((nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf("/")
                                || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.IndexOf("."))
                                || nTextminIndex == (this.ActiveControl as MaskedTextBox).Text.LastIndexOf("/"))
                                {
                                    nTextminIndex = nTextminIndex + 1;
                                    nRemoveTextCount = nRemoveTextCount - 1;
                                }
                            }
                        }

                        if ((this.ActiveControl as MaskedTextBox).Text.Length > nTextminIndex)
                        {
                            string sMaskText = (this.ActiveControl as MaskedTextBox).Text;
                            StringBuilder sbMaskText = new StringBuilder(sMaskText);
                            var nRemoveTextIndex = nTextminIndex;

                            for (int i = 0; i < nRemoveTextCount; i++)
                            {
                                if (nRemoveTextIndex >= 0 && nRemoveTextIndex < sbMaskText.Length &&
                                    sbMaskText[nRemoveTextIndex] != '.' && sbMaskText[nRemoveTextIndex] != '/')
                                {
                                    sbMaskText[nRemoveTextIndex] = ' ';
                                }

                                nRemoveTextIndex = nRemoveTextIndex + 1;
                            }
                            (this.ActiveControl as MaskedTextBox).Text = EditDateMaskCharacter(sbMaskText.ToString());

                            (this.ActiveControl as MaskedTextBox).Select(nTextminIndex, 0);

                            bTextChange = true;

                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // Ctrl+H in a date box is swallowed and replayed as a Backspace keystroke. That
                // keystroke comes back through this handler and takes the Backspace path.
                case Keys.H:
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        if (Control.ModifierKeys == Keys.Control)
                        {
                            e.SuppressKeyPress = true;

                            SendKeys.Send("{BACKSPACE}");
                        }
                    }
                    break;
                // Ctrl+C and Ctrl+Insert copy only a non-empty selection, and the box's own copy
                // is suppressed in both cases.
                case Keys.C:
                    if (e.Control)
                    {
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string seletedText = (this.ActiveControl as MaskedTextBox).SelectedText;

                            if (!string.IsNullOrEmpty(seletedText))
                            {
                                Clipboard.SetText(seletedText);
                            }
                        }
                    }
                    break;
                // Ctrl+X copies the selection and then sends Delete. That keystroke re-enters this
                // handler, so the selection is blanked with the separator-preserving logic instead
                // of being removed.
                case Keys.X:
                    if (e.Control)
                    {
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string seletedText = (this.ActiveControl as MaskedTextBox).SelectedText;

                            if (!string.IsNullOrEmpty(seletedText))
                            {
                                Clipboard.SetText(seletedText);

                                SendKeys.Send("{DEL}");
                            }
                        }
                    }
                    break;
                case Keys.Insert:
                    if (e.Control)
                    {
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string seletedText = (this.ActiveControl as MaskedTextBox).SelectedText;

                            if (!string.IsNullOrEmpty(seletedText))
                            {
                                Clipboard.SetText(seletedText);
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Paired with the 160-pixel growth applied when Space opens the calendar.
        /// </summary>
        private void monthCalendar_Leave(object sender, EventArgs e)
        {
            this.Height = this.Height - 160;
        }

        /// <summary>
        /// Fills the four date/amount pairs from the stored rows in list order. Row 0 goes to
        /// mskTxtDate and txtNumber_0, and row i goes to mskTxtDate{i} and txtNumber_{i}.
        /// </summary>
        private void GetF81T()
        {
            try
            {
                string controlName1 = "mskTxtDate";

                string controlName2 = "txtNumber_0";

                // GetF81T reads from ADX8Dlg.nKDATNo and ADX8Dlg.nUtiwakeID, so those must be set
                // before the dialog loads.
                InitListData();

                for (int i = 0; i < nListSize; i++)
                {
                    if (i == 0)
                    {
                        this.Controls.Find(controlName1, true)[0].Text = Common.ConvertToDateTime(lstF81TData[i].F81T_Date.ToString()
                            , Common.EDateType.EDateTypeSura,"/");

                        this.Controls.Find(controlName2, true)[0].Text = lstF81TData[i].F81T_Money.ToString();
                    }
                    else
                    {
                        // The amount box name is rebuilt by swapping its last character. Example:
                        // "txtNumber_1" with i = 2 becomes "txtNumber_2".
                        controlName2 = controlName2.Remove(controlName2.Length - 1);
                        controlName2 = controlName2 + i.ToString();

                        // The date box name gets the index appended and is then trimmed back after
                        // use, so "mskTxtDate" becomes "mskTxtDate2" and returns to "mskTxtDate".
                        controlName1 = controlName1 + i.ToString();

                        this.Controls.Find(controlName1, true)[0].Text = Common.ConvertToDateTime(lstF81TData[i].F81T_Date.ToString()
                            , Common.EDateType.EDateTypeSura,"/");

                        this.Controls.Find(controlName2, true)[0].Text = lstF81TData[i].F81T_Money.ToString();

                        controlName1 = controlName1.Remove(controlName1.Length - 1);
                    }

                }
            }
            catch
            {
                // Any failure, such as a null list or fewer than four rows, is swallowed. Boxes
                // already filled keep the loaded values, and the rest keep the defaults from
                // InitInput.
                lstF81TData = null;
            }
        }

        // 元となるLISTからデータをコピーする。
        private void InitListData()
        {
            // Replaces the list with a fresh result for the current ADX8Dlg.nKDATNo and
            // ADX8Dlg.nUtiwakeID.
            lstF81TData = F81T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
        }

        // 入力値を元となるLISTへセットするメソッド。
        private void SetF81T()
        {
            // The stored rows are reloaded at save time. Whether rows exist decides bRectExist and
            // whether new row objects are created.
            InitListData();

            if (lstF81TData.Count > 0)
            {
                bRectExist = true;
            }
            else
            {
                // With no stored rows, four empty F81T objects are built so the loop below has
                // something to fill.
                F81T[] arrF81T = new F81T[nListSize];

                for (int i = 0; i < nListSize; i++)
                {
                    arrF81T[i] = new F81T();
                }

                lstF81TData = arrF81T.OfType<F81T>().ToList();
            }

            for (int i = 0; i < nListSize; i++)
            {
                switch (i)
                {
                    case 0:
                        lstF81TData[i].F81T_Kubun = 1;
                        lstF81TData[i].F81T_LineNo = 1;
                        lstF81TData[i].F81T_Date = Common.ConvertDateStringToNumber(mskTxtDate.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
                        // decimal.Parse uses NumberStyles.Number, so group separators like those
                        // written by the calculator's N0 format are accepted.
                        lstF81TData[i].F81T_Money = decimal.Parse(txtNumber_0.Text);
                        break;
                    case 1:
                        lstF81TData[i].F81T_Kubun = 1;
                        lstF81TData[i].F81T_LineNo = 2;
                        lstF81TData[i].F81T_Date = Common.ConvertDateStringToNumber(mskTxtDate1.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
                        lstF81TData[i].F81T_Money = decimal.Parse(txtNumber_1.Text);
                        break;
                    case 2:
                        lstF81TData[i].F81T_Kubun = 2;
                        lstF81TData[i].F81T_LineNo = 1;
                        lstF81TData[i].F81T_Date = Common.ConvertDateStringToNumber(mskTxtDate2.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
                        lstF81TData[i].F81T_Money = decimal.Parse(txtNumber_2.Text);
                        break;
                    case 3:
                        lstF81TData[i].F81T_Kubun = 2;
                        lstF81TData[i].F81T_LineNo = 2;
                        lstF81TData[i].F81T_Date = Common.ConvertDateStringToNumber(mskTxtDate3.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
                        lstF81TData[i].F81T_Money = decimal.Parse(txtNumber_3.Text);
                        break;
                }

                // Every row is stamped with the same two ADX8Dlg keys that GetData was called
                // with.
                lstF81TData[i].F81T_KDAT_No = ADX8Dlg.nKDATNo;
                lstF81TData[i].F81T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;

                F81T_BLL.UpdateF81T(lstF81TData[i], bRectExist);
            }
        }
        /// <summary>
        /// Left-packs each date field and returns the fields joined without their '.' and '/'
        /// separators. Example: segments " 1" and "2 " become "1 " and "2 ", giving "1 2 ". The
        /// result is assigned back to the masked box as its text.
        /// </summary>
        private string EditDateMaskCharacter(string strSource)
        {
            string[] splitMsg = strSource.Split('.', '/');
            string strDate;
            for (int i = 0; i < splitMsg.Length; i++)
            {
                splitMsg[i] = SortCharacter(splitMsg[i]);
            }

            strDate = string.Empty;

            for (int i = 0; i < splitMsg.Length; i++)
            {
                strDate = strDate + splitMsg[i];
            }

            return strDate;
        }

        /// <summary>
        /// 　－　相対左詰めするメソッド。
        /// </summary>
        /// <param name="strSource">対象文字列</param>
        private string SortCharacter(string strSource)
        {
            // Removes every space and then pads spaces on the right back to the original length.
            // Example: " 1 2" becomes "12  ". Segment length and digit order are kept.
            string resultString = strSource;

            resultString = resultString.Replace(" ", string.Empty);
            for (int i = resultString.Length; i < strSource.Length; i++)
            {
                resultString = resultString + " ";
            }

            return resultString;
        }

        /// <summary>
        /// Shows an amount in red whenever its text contains '-', and in black otherwise.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            if ((sender as CurrencyTextBox).Text.Contains("-"))
            {
                (sender as CurrencyTextBox).ForeColor = Color.Red;
            }
            else
            {
                (sender as CurrencyTextBox).ForeColor = Color.Black;
            }
        }

        // 入力値のチェック＆エラーを表示する＆フォーカスを当てるメソッド
        private bool CheckInputData()
        {
            // Checks the four rows in order and stops at the first problem. It shows a message,
            // repairs the date text, focuses the bad box and selects the field named by the error
            // code. Amounts are only checked for length. It returns true only when every row
            // passes.
            int dateJudged = 0;

            string strFocusControl = string.Empty;

            string dateText = "";

            string mskTextBoxName = "mskTxtDate";

            string txtTextBoxName = "txtNumber_0";

            string txtText = "";

            string mskTextBoxNameTmp = "";

            string txtTextBoxTmp = "";

            string txtTextTmp = "";


            for (int i = 0; i < nListSize; i++)
            {
                if (i == 0)
                {
                    // The date text is normalised through Common.CorrectDateTime and written back
                    // before it is checked, so the user sees the corrected form.
                    this.Controls.Find(mskTextBoxName, true)[0].Text = Common.CorrectDateTime(this.Controls.Find(mskTextBoxName, true)[0].Text, UtiwakeSho_Define.DateType.YYYYMMDD);

                    dateText = this.Controls.Find(mskTextBoxName, true)[0].Text;

                    // The Tmp names keep the current row's box names, because mskTextBoxName is
                    // trimmed back at the end of each pass.
                    mskTextBoxNameTmp = mskTextBoxName;

                    txtTextTmp = this.Controls.Find(txtTextBoxName, true)[0].Text;

                    txtTextBoxTmp = txtTextBoxName;
                }
                else
                {
                    // Same name building as GetF81T: "mskTxtDate" plus the index, and "txtNumber_"
                    // with its last character swapped for the index.
                    mskTextBoxName = mskTextBoxName + i.ToString();

                    txtTextBoxName = txtTextBoxName.Remove(txtTextBoxName.Length - 1);
                    txtTextBoxName = txtTextBoxName + i.ToString();

                    this.Controls.Find(mskTextBoxName, true)[0].Text = Common.CorrectDateTime(this.Controls.Find(mskTextBoxName, true)[0].Text, UtiwakeSho_Define.DateType.YYYYMMDD);

                    dateText = this.Controls.Find(mskTextBoxName, true)[0].Text;

                    txtTextTmp = this.Controls.Find(txtTextBoxName, true)[0].Text;

                    txtTextBoxTmp = txtTextBoxName;

                    mskTextBoxNameTmp = mskTextBoxName;

                    mskTextBoxName = mskTextBoxName.Remove(mskTextBoxName.Length - 1);
                }

                // Common.CheckDateTimeInput returns an error code, and each code is handled by one
                // of the branches below. Any code that none of them match lets the row pass.
                dateJudged = Common.CheckDateTimeInput(dateText, UtiwakeSho_Define.DateType.YYYYMMDD);
                dateText = dateText.Trim();
                dateText = dateText.Replace("/", string.Empty);
                dateText = dateText.Replace(".", string.Empty);

                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTY)
                {
                    string ATray = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura,"/");
                }

                string strTextBoxText = string.Empty;

                // For each date error, the box is left-packed and zero-filled before focus, so a
                // field like "0 " shows as "00".
                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_OUTOFDATERANGE)
                {
                    MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    // The flag stops MskTextBox_Enter from queueing its default first-field
                    // selection, which would replace the selection made below.
                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(8, 2);

                    // Out-of-range dates select the day field, offsets 8 to 9.
                    return false;
                }

                // 西暦で４桁入力されていない場合
                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_NONEFORWESTERNYEAR)
                {
                    MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(0, 4);
                    // The four-digit year check selects offsets 0 to 3, the Western year field.
                    return false;
                }

                // 日付が正しくない場合
                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_UNNECESSARYINPUT)
                {
                    MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(2, 2);
                    // This code selects the year field in era layout, offsets 2 to 3.
                    return false;
                }

                // 元号が正しく入力されていない場合
                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTYERA)
                {
                    MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(0, 1);
                    // A missing era selects the era character at offset 0.
                    return false;
                }

                // 月が正しくない場合
                if (dateJudged == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_INVILIDDATE)
                {
                    MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(5, 2);
                    // This code selects the month field, offsets 5 to 6.
                    return false;
                }

                // 日が正しくない場合
                if (dateJudged == -1)
                {
                    MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    strTextBoxText = (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text;
                    strTextBoxText = EditDateMaskCharacter(strTextBoxText);

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Text = strTextBoxText;

                    // ０桁の自動補正を行う
                    this.FillZeroDate((this.Controls.Find(mskTextBoxNameTmp, true)[0]) as MaskedTextBox);

                    bIgnoreEvent = true;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0]).Focus();

                    bIgnoreEvent = false;

                    (this.Controls.Find(mskTextBoxNameTmp, true)[0] as MaskedTextBox).Select(8, 2);
                    // A result of -1 selects the day field.
                    return false;
                }

                // Amounts longer than the 14-character limit are reset to "0", focused and fully
                // selected.
                if (txtTextTmp.Length > 14)
                {
                    MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    (this.Controls.Find(txtTextBoxTmp, true)[0]).Text = "0";

                    (this.Controls.Find(txtTextBoxTmp, true)[0]).Focus();

                    (this.Controls.Find(txtTextBoxTmp, true)[0] as CurrencyTextBox).Select(0, (this.Controls.Find(txtTextBoxTmp, true)[0]).Text.Length);

                    return false;
                }
            }

            // Reached only when all four rows pass.
            return true;
        }

        /// <summary>
        /// Entering a date box sets the undo baseline. Unless bIgnoreEvent is set, it also queues
        /// selection of the first field: the era character at 0 in era mode, or the four-digit year
        /// at 0 to 3 in Western mode.
        /// </summary>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            sSaveUndoDateYearInfo = (sender as MaskedTextBox).Text;


            if (!bIgnoreEvent)
            {
                (sender as MaskedTextBox).Focus();
                if (ADX8Dlg.bWareki)
                {
                    // The selection is queued so it takes effect after the focus change has
                    // finished.
                    BeginInvoke(new MethodInvoker(() => {
                        (sender as MaskedTextBox).Focus();
                        (sender as MaskedTextBox).Select(0, 1);
                    }));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() => {
                        (sender as MaskedTextBox).Focus();
                        (sender as MaskedTextBox).Select(0, 4);
                    }));
                }
            }
        }

        /// <summary>
        /// Turns any field of at most two characters that is a lone "0" once trailing spaces are
        /// trimmed into "00". Example: "0 " becomes "00". Like EditDateMaskCharacter, it writes the
        /// fields back without separators.
        /// </summary>
        private void FillZeroDate(MaskedTextBox txt)
        {
            string text = txt.Text;

            string[] splitMsg = text.Split('.', '/');

            string strDate;

            for (int i = 0; i < splitMsg.Length; i++)
            {
                if (splitMsg[i].Length <= 2)
                {
                    if (splitMsg[i].TrimEnd() == "0")
                    {
                        splitMsg[i] = "00";
                    }
                }
            }

            strDate = string.Empty;
            for (int i = 0; i < splitMsg.Length; i++)
            {
                strDate = strDate + splitMsg[i];
            }

            txt.Text = strDate;
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void CmdButton_1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Selecting all is queued so it is applied after focus handling, letting typing replace
        /// the whole amount.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() => {
                (sender as CurrencyTextBox).SelectAll();
            }));
        }

        /// <summary>
        /// Both buttons are drawn through Common.ButtonPaint.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, sender as Button);
        }

        /// <summary>
        /// Opens the calculator beside the focused amount box with that box's current value. On OK
        /// it writes back the result truncated toward zero and formatted with group separators,
        /// unless that result is longer than 14 characters. The caret ends at the end of the text.
        /// </summary>
        private void OpenCalculator()
        {
            string sCalcResult = string.Empty;
            string sCalcInput = string.Empty;
            double calcNumber = 0;
            bool selectCalcNumber = false;

            global::Common.Calculator.CalcForm running;
            running = new global::Common.Calculator.CalcForm();
            running.StartPosition = FormStartPosition.Manual;

            // Each amount box has its own fixed offset from the form's location. The two
            // right-hand boxes are placed against label5's right edge.
            if (this.ActiveControl.Name == "txtNumber_0")
            {
                running.Left = this.Location.X + (this.ActiveControl.Right - 172);
                running.Top = this.Location.Y + label3.Height - 172;
            }
            if (this.ActiveControl.Name == "txtNumber_2")
            {
                running.Left = this.Location.X + (label5.Right - 172);
                running.Top = this.Location.Y + label3.Height - 172;
            }
            if (this.ActiveControl.Name == "txtNumber_1")
            {
                running.Left = this.Location.X + (this.ActiveControl.Right - 172);
                running.Top = this.Location.Y + (label3.Height * 2) - 174;
            }
            if (this.ActiveControl.Name == "txtNumber_3")
            {
                running.Left = this.Location.X + (label5.Right - 172);
                running.Top = this.Location.Y + (label3.Height * 2) - 174;
            }

            if ((this.ActiveControl is CurrencyTextBox) || (this.ActiveControl is FloatTextBox))
            {
                sCalcInput = this.ActiveControl.Text;
                // double.Parse accepts group separators, so a value previously formatted with N0
                // parses back.
                calcNumber = double.Parse(this.ActiveControl.Text);
            }

            running.strCalcInput = calcNumber.ToString();
            running.bCheckInput = true;

            DialogResult dialogResult = running.ShowDialog();

            double numberResult;

            if (dialogResult == DialogResult.OK)
            {
                selectCalcNumber = true;
                sCalcResult = running.strCalcResult;

                switch (this.ActiveControl.Name)
                {
                    case "txtNumber_0":
                        // Positive results are floored and the rest are ceiled, which truncates
                        // toward zero. Example: 12.7 becomes 12 and -12.7 becomes -12.
                        numberResult = double.Parse(sCalcResult);
                        if (numberResult > 0)
                        {
                            numberResult = Math.Floor(numberResult);
                        }
                        else
                        {
                            numberResult = Math.Ceiling(numberResult);
                        }
                        // N0 adds current-culture group separators, and these count toward the
                        // 14-character limit checked next.
                        this.txtNumber_0.Text = string.Format("{0:N0}", numberResult);

                        if (this.txtNumber_0.Text.Length > 14)
                        {
                            // A result too long for the box restores the text the box had before
                            // the calculator opened.
                            this.txtNumber_0.Text = sCalcInput;
                        }
                        break;
                    case "txtNumber_1":
                        numberResult = double.Parse(sCalcResult);
                        if (numberResult > 0)
                        {
                            numberResult = Math.Floor(numberResult);
                        }
                        else
                        {
                            numberResult = Math.Ceiling(numberResult);
                        }
                        this.txtNumber_1.Text = string.Format("{0:N0}", numberResult);

                        if (this.txtNumber_1.Text.Length > 14)
                        {
                            this.txtNumber_1.Text = sCalcInput;
                        }
                        break;
                    case "txtNumber_2":
                        numberResult = double.Parse(sCalcResult);
                        if (numberResult > 0)
                        {
                            numberResult = Math.Floor(numberResult);
                        }
                        else
                        {
                            numberResult = Math.Ceiling(numberResult);
                        }
                        this.txtNumber_2.Text = string.Format("{0:N0}", numberResult);

                        if (this.txtNumber_2.Text.Length > 14)
                        {
                            this.txtNumber_2.Text = sCalcInput;
                        }
                        break;
                    case "txtNumber_3":
                        numberResult = double.Parse(sCalcResult);
                        if (numberResult > 0)
                        {
                            numberResult = Math.Floor(numberResult);
                        }
                        else
                        {
                            numberResult = Math.Ceiling(numberResult);
                        }
                        this.txtNumber_3.Text = string.Format("{0:N0}", numberResult);

                        if (this.txtNumber_3.Text.Length > 14)
                        {
                            this.txtNumber_3.Text = sCalcInput;
                        }
                        break;
                }
            }
            // After a confirmed calculator result, the caret is put at the end of the new text.
            if (selectCalcNumber)
            {
                (this.ActiveControl as TextBox).Select((this.ActiveControl as TextBox).Text.Length, 0);
                selectCalcNumber = false;
            }
        }
    }
}
