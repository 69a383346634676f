using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AccOpt8BLL;
using MySqlConnector;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// Starts the main dialog as the program does, on the host stand-in and a database of the
    /// schedule-form tests' own (made afresh once a run, with the host's open data set registered),
    /// and opens a schedule's form from its button.
    /// </summary>
    public static class MainDialog
    {
        public const string TestDB = "accopt8_test_forms";
        private static bool bReady;

        private static void Ready()
        {
            string strDir = Path.GetDirectoryName(typeof(MainDialog).Assembly.Location);
            string strIni = Path.Combine(Path.GetTempPath(), TestDB + ".ini");
            Environment.SetEnvironmentVariable("ADXHOST_INI", strIni);
            if (bReady)
            {
                return;
            }
            File.WriteAllLines(strIni, File.ReadAllLines(Path.Combine(strDir, "ADXHost.ini"))
                .Select(l => l.StartsWith("Database=") ? "Database=" + TestDB : l));

            OPT8ADX_BLL adx = new OPT8ADX_BLL();
            adx.ADXCreate();
            adx.ADXLoad();
            var csb = new MySqlConnectionStringBuilder { Server = adx.SQLServer, UserID = adx.User, Password = adx.PassWord };
            using (var con = new MySqlConnection(csb.ConnectionString))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + TestDB, con).ExecuteNonQuery();
            }
            OPT8DBIF_BLL db = new OPT8DBIF_BLL { PRGDIR = strDir };
            db.InitDB(ref adx);
            long lUse = 0;
            db.AddData(adx.DatDataIDStr, 0, 0, ref lUse);
            db.AddTable(db.KDAT_No);
            bReady = true;
        }

        /// <summary>Runs the main dialog on its schedule tab, acts on it, then closes it.</summary>
        public static void Run(Action<Form> act)
        {
            Ready();
            Exception error = null;
            using (ADX8Dlg dlg = new ADX8Dlg())
            {
                Modal.When<ADX8Dlg>(d =>
                {
                    try
                    {
                        Modal.Find<TabControl>(d, "tabMain").SelectedTab = Modal.Find<TabPage>(d, "tabPage1");
                        act(d);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    d.Close();
                });
                dlg.ShowDialog();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Opens schedule n (1-based) from its button on the main dialog and acts on its form; act
        /// closes the form. On a failure the form is closed without saving.
        /// </summary>
        public static void Open<T>(Form dlg, int n, Action<T> act) where T : Form
        {
            Exception error = null;
            Modal.When<T>(f =>
            {
                try
                {
                    act(f);
                }
                catch (Exception e)
                {
                    error = e;
                    if (!f.IsDisposed && f.Visible)
                    {
                        CloseWithoutSaving(f);
                    }
                }
            });
            Modal.Click(dlg, "SelectButton_" + (n - 1));
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>The input row for a new entry: shown at once when the schedule is empty, else F3 追加.</summary>
        public static void NewEntry(Form f)
        {
            if (!Modal.Find<Panel>(f, "pnInputFrame").Visible)
            {
                Modal.Click(f, "btnF3Disp");
            }
        }

        /// <summary>Closes a form that is in input mode, answering its "save the input?" question with No.</summary>
        public static void CloseWithoutSaving(Form f)
        {
            if (Modal.Find<Panel>(f, "pnInputFrame").Visible)
            {
                Modal.Answer(DialogResult.No);
            }
            f.Close();
        }

        /// <summary>True when a cell of the form's list grid shows text.</summary>
        public static bool GridShows(Form f, string text)
        {
            return Modal.Find<DataGridView>(f, "grdTWND").Rows.Cast<DataGridViewRow>()
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Any(c => Convert.ToString(c.Value) == text);
        }
    }
}
