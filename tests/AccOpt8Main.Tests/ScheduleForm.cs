using System;
using System.Linq;
using System.Windows.Forms;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// Schedule forms as a user drives them, opened from the buttons of the main dialog (started on
    /// the test's own thread, on the "forms" collection's database).
    /// </summary>
    public static class ScheduleForm
    {
        /// <summary>
        /// Starts the main dialog, opens schedule nUtiwakeID from its button and runs act on the
        /// form while it is open; act closes it. A failure in act closes the form and is thrown here.
        /// </summary>
        public static void Open<T>(int nUtiwakeID, Action<T> act) where T : Form
        {
            Exception err = null;
            using (ADX8Dlg main = new ADX8Dlg())
            {
                main.Show();
                TabControl tab = Modal.Find<TabControl>(main, "tabMain");
                tab.SelectedTab = tab.TabPages["tabPage1"];
                Modal.When<T>(w =>
                {
                    try
                    {
                        act(w);
                    }
                    catch (Exception e)
                    {
                        err = e;
                        Modal.Answer(DialogResult.No);
                        w.Close();
                    }
                });
                Modal.Click(main, "SelectButton_" + (nUtiwakeID - 1));
            }
            if (err != null)
            {
                throw new Exception("in " + typeof(T).Name, err);
            }
        }

        /// <summary>Sets the control's text (a combo box: selects the item with this text).</summary>
        public static void Set(Control form, string name, string text)
        {
            Control c = Modal.Find<Control>(form, name);
            if (c is ComboBox cbx)
            {
                cbx.SelectedIndex = cbx.FindStringExact(text);
            }
            else
            {
                c.Text = text;
            }
        }

        /// <summary>The texts of grid row nRow of the form's list.</summary>
        public static string[] Row(Control form, int nRow)
        {
            DataGridView grd = Modal.Find<DataGridView>(form, "grdTWND");
            return grd.Rows[nRow].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>The input row for a new line: the form opens on it while it has no lines, else F3 追加.</summary>
        public static void Input(Control form)
        {
            if (!Modal.Find<Control>(form, "pnFunctionBarInput").Visible)
            {
                Modal.Click(form, "btnF3Disp");
            }
        }

        /// <summary>The texts of the first line; a two-row line (nRows 2) gives both rows' texts.</summary>
        public static string[] FirstLine(Control form, int nRows)
        {
            return Enumerable.Range(0, nRows).SelectMany(i => Row(form, i)).ToArray();
        }

        /// <summary>Closes the form as its function bar does: leaves the input row (F11), then 終了 (F12).</summary>
        public static void Close(Control form)
        {
            if (Modal.Find<Control>(form, "pnFunctionBarInput").Visible)
            {
                Modal.Click(form, "btnF11Input");
            }
            Modal.Click(form, "btnF12Disp");
        }
    }
}
