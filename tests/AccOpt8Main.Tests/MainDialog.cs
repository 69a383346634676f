using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AccOpt8BLL;
using MySqlConnector;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// Starts AccOpt8Main's main dialog as the program does: on the host stand-in's settings
    /// (ADXHost.ini beside the tests, pointed at a database of the tests' own, made afresh once a
    /// run) and MariaDB, with N090Dlg answered "新規にデータを作成する" when the open data set is not
    /// registered yet; and opens a schedule's form from its button.
    /// </summary>
    public static class MainDialog
    {
        public const string TestDB = "accopt8_test_forms";
        private static bool bReady;

        /// <summary>
        /// Makes database strDB afresh from the shipped schema and master data through db, on the
        /// host stand-in's server; returns the host's settings pointed at it.
        /// </summary>
        public static OPT8ADX_BLL MakeDatabase(string strDB, OPT8DBIF_BLL db)
        {
            OPT8ADX_BLL adx = new OPT8ADX_BLL();
            Assert.Equal(0, adx.ADXCreate());
            Assert.Equal(0, adx.ADXLoad());
            adx.BASENAME = strDB;
            var csb = new MySqlConnectionStringBuilder { Server = adx.SQLServer, UserID = adx.User, Password = adx.PassWord };
            using (var con = new MySqlConnection(csb.ConnectionString))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + strDB, con).ExecuteNonQuery();
            }
            Assert.Equal(0, db.InitDB(ref adx));
            return adx;
        }

        /// <summary>
        /// Makes the tests' database afresh with no data set registered; the next start registers
        /// the host's open one through N090Dlg. It is made again at once, as a start would: the data
        /// layer of this process keeps its connection to this database.
        /// </summary>
        public static void NewDatabase()
        {
            MakeDatabase(TestDB, new OPT8DBIF_BLL());
            bReady = true;
        }

        /// <summary>Writes the settings file for data set strCurrentData of the host's list and points the host stand-in at it.</summary>
        private static void UseHostData(string strCurrentData)
        {
            string strDir = Path.GetDirectoryName(typeof(MainDialog).Assembly.Location);
            string strIni = Path.Combine(Path.GetTempPath(), TestDB + ".ini");
            File.WriteAllLines(strIni, File.ReadAllLines(Path.Combine(strDir, "ADXHost.ini"))
                .Select(s => s.StartsWith("Database=") ? "Database=" + TestDB : s.StartsWith("CurrentData=") ? "CurrentData=" + strCurrentData : s));
            Environment.SetEnvironmentVariable("ADXHOST_INI", strIni);
        }

        /// <summary>
        /// Starts the main dialog on the host's data set strCurrentData, runs act on its schedule tab
        /// once it shows, then closes it. When the data set is not registered N090Dlg asks, and n090
        /// answers (by default 新規にデータを作成する). Returns false when the start ended before the
        /// dialog showed.
        /// </summary>
        public static bool Start(Action<ADX8Dlg> act, string strCurrentData = "2", Action<N090Dlg> n090 = null)
        {
            UseHostData(strCurrentData);
            Exception error = null;
            bool bShown = false;
            using (Modal.When(n090 ?? (dlg => Modal.Click(dlg, "SelectButton_0"))))
            using (ADX8Dlg dlgMain = new ADX8Dlg())
            {
                // Shown comes after Load's start-up (a timer would already see the dialog while
                // N090Dlg is open inside Load). Only a start that got through sets the company name;
                // a failed one closes the dialog by itself.
                ADX8Dlg.strKAISHANAME = null;
                dlgMain.Shown += (s, e) =>
                {
                    if (ADX8Dlg.strKAISHANAME == null)
                    {
                        return;
                    }
                    bShown = true;
                    try
                    {
                        Modal.Find<TabControl>(dlgMain, "tabMain").SelectedTab = Modal.Find<TabPage>(dlgMain, "tabPage1");
                        act(dlgMain);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    dlgMain.Close();
                };
                dlgMain.ShowDialog();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return bShown;
        }

        /// <summary>Starts the main dialog on the host's open data set (the database made at the first run) and runs act in it.</summary>
        public static void Run(Action<ADX8Dlg> act)
        {
            if (!bReady)
            {
                NewDatabase();
            }
            Assert.True(Start(act));
        }

        /// <summary>
        /// Opens schedule n (1-based), a form of type type, from its button on the main dialog and
        /// acts on its form; act closes the form. On a failure the form is closed without saving.
        /// </summary>
        public static void Open(Form dlg, int n, Type type, Action<Form> act)
        {
            Exception error = null;
            using (Modal.When(type.IsInstanceOfType, f =>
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
            }))
            {
                Modal.Click(dlg, "SelectButton_" + (n - 1));
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Opens schedule n, a form of type T, from the main dialog dlg and acts on it; act closes the form.</summary>
        public static void Open<T>(Form dlg, int n, Action<T> act) where T : Form
        {
            Open(dlg, n, typeof(T), f => act((T)f));
        }

        /// <summary>Starts the main dialog, opens schedule n, a form of type T, and acts on it; act closes the form.</summary>
        public static void Open<T>(int n, Action<T> act) where T : Form
        {
            Run(dlg => Open(dlg, n, act));
        }

        /// <summary>Opens schedule n, enters a row with fill, saves it (F12) and closes the form.</summary>
        public static void AddRow(Form dlg, int n, Type type, Action<Form> fill)
        {
            Open(dlg, n, type, f =>
            {
                NewEntry(f);
                fill(f);
                Modal.Click(f, "btnF12Input");
                CloseWithoutSaving(f);
            });
        }

        /// <summary>
        /// Saves a row entered with fill on schedule n; the main dialog then marks the schedule as
        /// holding rows, and the form opened again shows each of texts.
        /// </summary>
        public static void RowSavedIsShownAgain(int n, Type type, Action<Form> fill, params string[] texts)
        {
            Run(dlg =>
            {
                AddRow(dlg, n, type, fill);
                // The schedule's row count comes back to the main dialog.
                Assert.Equal(1, ADX8Dlg.lstKUIT[n - 1].KUIT_RecordNo);
                Open(dlg, n, type, f =>
                {
                    foreach (string text in texts)
                    {
                        Assert.True(GridShows(f, text), text);
                    }
                    f.Close();
                });
            });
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
            using (Modal.Find<Panel>(f, "pnInputFrame").Visible ? Modal.Answer(DialogResult.No) : null)
            {
                f.Close();
            }
        }

        /// <summary>
        /// Enters strText in a new entry's first field, which keeps the focus, leaves Combo0 on its
        /// last entry (the one that adds an item) and closes the form: 「入力中の内訳を登録しますか？」
        /// Yes brings the request for a real item, and the form stays open. It is then closed
        /// without saving.
        /// </summary>
        public static void CloseRefusedForTheNewItemEntry(Form f, string strText)
        {
            NewEntry(f);
            TextBox txt = Modal.Find<TextBox>(f, "imText0");
            txt.Text = strText;
            txt.Focus();
            ComboBox cbx = Modal.Find<ComboBox>(f, "Combo0");
            cbx.SelectedIndex = cbx.Items.Count - 1;
            Modal.When(m => m.GetType().Name == "MessageBoxForm", m =>
            {
                Modal.Answer(DialogResult.OK);
                m.DialogResult = DialogResult.Yes;
            });
            f.Close();
            Assert.Contains("コンボボックスに新規項目を設定してください", Modal.LastMessage);
            Assert.True(f.Visible);
            CloseWithoutSaving(f);
        }

        /// <summary>
        /// F11 並べ替え, cancelled in N040Dlg (the rows and their totals stay as they are), then F4
        /// deletes the first row, current since the form opened.
        /// </summary>
        public static void CancelSortThenDeleteFirstRow(Form f)
        {
            Modal.When<N040Dlg>(d => Modal.Click(d, "CmdButton_1"));
            Modal.Click(f, "btnF11Disp");
            using (Modal.Answer(DialogResult.Yes))
            {
                Modal.Click(f, "btnF4Disp");
            }
        }

        /// <summary>True when a cell of the form's list grid shows text.</summary>
        public static bool GridShows(Form f, string text)
        {
            return Modal.Find<DataGridView>(f, "grdTWND").Rows.Cast<DataGridViewRow>()
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Any(c => Convert.ToString(c.Value) == text);
        }
    }
}
