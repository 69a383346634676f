using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using MySqlConnector;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// The schedule forms F05, F06, F07, F09, F16, F20 and F21 (and their sub-dialogs) as the main
    /// dialog opens them: ADX8Dlg starts on the host stand-in's settings, pointed at a database of
    /// these tests' own, in which the open data set is already registered.
    /// </summary>
    public class FormsDbFixture : IDisposable
    {
        public const string TestDB = "accopt8_mainparts_test";

        public FormsDbFixture()
        {
            string strDir = Path.GetDirectoryName(typeof(FormsDbFixture).Assembly.Location);
            string strIni = Path.Combine(strDir, "ADXHost.ini");
            string strTestIni = Path.Combine(Path.GetTempPath(), TestDB + ".ini");
            File.WriteAllLines(strTestIni, File.ReadAllLines(strIni).Select(s => s.StartsWith("Database=") ? "Database=" + TestDB : s));
            Environment.SetEnvironmentVariable("ADXHOST_INI", strTestIni);

            OPT8ADX_BLL adx = new OPT8ADX_BLL();
            Assert.Equal(0, adx.ADXCreate());
            Assert.Equal(0, adx.ADXLoad());
            var csb = new MySqlConnectionStringBuilder { Server = adx.SQLServer, UserID = adx.User, Password = adx.PassWord };
            using (var con = new MySqlConnection(csb.ConnectionString))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + TestDB, con).ExecuteNonQuery();
            }
            OPT8DBIF_BLL db = new OPT8DBIF_BLL { PRGDIR = strDir };
            Assert.Equal(0, db.InitDB(ref adx));
            long use = 0;
            Assert.Equal(0, db.AddData(adx.DatDataIDStr, 0, 0, ref use));
            Assert.Equal(0, db.AddTable(db.KDAT_No));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ADXHOST_INI", null);
        }
    }

    [CollectionDefinition("forms")]
    public class FormsCollection : ICollectionFixture<FormsDbFixture>
    {
    }

    [Collection("forms")]
    public class ScheduleFormTests
    {
        /// <summary>Shows the main dialog, runs act in it, then closes it.</summary>
        private static void WithMainDialog(Action<ADX8Dlg> act)
        {
            Exception error = null;
            Modal.When<ADX8Dlg>(dlg =>
            {
                try
                {
                    Modal.Find<TabControl>(dlg, "tabMain").SelectedTab = Modal.Find<TabPage>(dlg, "tabPage1");
                    act(dlg);
                }
                catch (Exception e)
                {
                    error = e;
                }
                dlg.Close();
            });
            using (ADX8Dlg dlgMain = new ADX8Dlg())
            {
                dlgMain.ShowDialog();
            }
            if (error != null)
            {
                throw new Exception("in the main dialog", error);
            }
        }

        /// <summary>Clicks schedule button nIdx (内訳書ID - 1) and runs act on the form it opens.</summary>
        private static void OpenSchedule<T>(ADX8Dlg dlg, int nIdx, Action<T> act) where T : Form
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
                    Modal.Answer(DialogResult.No);
                }
                f.Close();
            });
            Modal.Click(dlg, "SelectButton_" + nIdx);
            if (error != null)
            {
                throw new Exception("in " + typeof(T).Name, error);
            }
        }

        private static void OpenSchedule(ADX8Dlg dlg, int nIdx, Type formType, Action<Form> act)
        {
            try
            {
                typeof(ScheduleFormTests).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Single(m => m.Name == nameof(OpenSchedule) && m.IsGenericMethod)
                    .MakeGenericMethod(formType).Invoke(null, new object[] { dlg, nIdx, act });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static bool GridHolds(Form f, string strValue)
        {
            return Modal.Find<DataGridView>(f, "grdTWND").Rows.Cast<DataGridViewRow>()
                .Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => strValue.Equals(c.Value)));
        }

        [Theory]
        [InlineData(4, typeof(F05TWND))]
        [InlineData(5, typeof(F06TWND))]
        [InlineData(6, typeof(F07TWND))]
        [InlineData(8, typeof(F09TWND))]
        [InlineData(15, typeof(F16TWND))]
        [InlineData(19, typeof(F20TWND))]
        [InlineData(20, typeof(F21TWND))]
        public void RowEnteredAndSavedIsThereWhenTheFormOpensAgain(int nIdx, Type formType)
        {
            string strName = "Row" + formType.Name;
            WithMainDialog(dlg =>
            {
                // With no rows the form opens in entry mode; F12 saves, F11 leaves entry mode.
                Action<Form> enter = f =>
                {
                    Modal.Find<TextBox>(f, "imText0").Text = strName;
                    Modal.Click(f, "btnF12Input");
                    Modal.Click(f, "btnF11Input");
                };
                Action<Form> check = f => Assert.True(GridHolds(f, strName), strName + " not in the grid");
                OpenSchedule(dlg, nIdx, formType, enter);
                Assert.Equal(1, ADX8Dlg.lstKUIT[nIdx].KUIT_RecordNo);
                OpenSchedule(dlg, nIdx, formType, check);
            });
        }
    }
}
