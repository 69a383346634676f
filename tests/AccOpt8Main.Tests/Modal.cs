using System;
using System.Linq;
using System.Windows.Forms;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// Drives modal dialogs as a user would: a timer on the test's thread ticks inside the dialog's
    /// own message loop, finds the open form and acts on it (click its buttons, answer a message box).
    /// </summary>
    public static class Modal
    {
        /// <summary>
        /// Runs act on the next open, visible form of type T. Dispose the returned timer to give up
        /// waiting when the form may not come.
        /// </summary>
        public static IDisposable When<T>(Action<T> act) where T : Form
        {
            return When(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message box with result; its text is kept in LastMessage. Dispose the
        /// returned timer to give up waiting when the box may not come.
        /// </summary>
        public static IDisposable Answer(DialogResult result)
        {
            return When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                // Mono's message box draws its text itself: it is read from the form's string fields.
                LastMessage = string.Join("\n", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(f)));
                f.DialogResult = result;
            });
        }

        /// <summary>The texts of the last message box answered.</summary>
        public static string LastMessage = string.Empty;

        /// <summary>Runs act on the next open, visible form that match accepts.</summary>
        public static IDisposable When(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks the button of form named name (designer name or text).</summary>
        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>Selects the item of the combo box named name whose text is item.</summary>
        public static void Choose(Control form, string name, string item)
        {
            ComboBox cbx = Find<ComboBox>(form, name);
            cbx.SelectedIndex = cbx.FindStringExact(item);
        }

        /// <summary>The control of type T in form with this name or text.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (c.Name == name || c.Text == name))
                {
                    return (T)c;
                }
                T found = Find<T>(c, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
