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

        /// <summary>A form with no rows opens in entry mode; one with rows starts a new row with F3.</summary>
        private static void StartEntry(Form f)
        {
            if (Modal.Find<Panel>(f, "pnFunctionBarDisp").Visible)
            {
                Modal.Click(f, "btnF3Disp");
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
                // F12 saves, F11 leaves entry mode.
                Action<Form> enter = f =>
                {
                    StartEntry(f);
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

        [Theory]
        [InlineData(5, typeof(F05TWND))]
        [InlineData(6, typeof(F06TWND))]
        [InlineData(9, typeof(F09TWND))]
        [InlineData(20, typeof(F20TWND))]
        [InlineData(21, typeof(F21TWND))]
        public void RowMarkedOtherKeepsItsCellsWhenSortedAndRestored(int n, Type formType)
        {
            // その他行 puts an image cell in column 0, replaced again when the row is saved, sorted
            // and put back in order (through Common.SetGridCell: Mono inserts a cell set by index).
            string strName = "Other" + formType.Name;
            Action<Form> act = f =>
            {
                DataGridView grd = Modal.Find<DataGridView>(f, "grdTWND");
                Action cellsInColumns = () => Assert.All(grd.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(grd.ColumnCount, r.Cells.Count));
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = strName;
                Modal.Click(f, "btnF3Input");
                Modal.Click(f, "btnF12Input");
                cellsInColumns();
                Modal.Click(f, "btnF11Input");
                Modal.When<N040Dlg>(d => Modal.Click(d, "CmdButton_0"));
                Modal.Click(f, "btnF11Disp");
                Modal.When<N041Dlg>(d => Modal.Click(d, "CmdButton_0"));
                Modal.Click(f, "btnF11Disp");
                cellsInColumns();
                Assert.True(MainDialog.GridShows(f, strName));
                f.Close();
            };
            MainDialog.Run(dlg => typeof(MainDialog).GetMethod(nameof(MainDialog.Open)).MakeGenericMethod(formType)
                .Invoke(null, new object[] { dlg, n, act }));
        }

        [Fact]
        public void StaffCostBreakdownIsSavedWithItsTotalRow()
        {
            // 人件費の内訳 (F82T) from F16's button: three 区分 and the 計 row that adds them up.
            WithMainDialog(dlg => OpenSchedule<F16TWND>(dlg, 15, f =>
            {
                Modal.When<N013Dlg>(n =>
                {
                    Modal.Find<TextBox>(n, "txtNumber_0").Text = "1,000";
                    Modal.Find<TextBox>(n, "txtNumber_1").Text = "300";
                    Modal.Find<TextBox>(n, "txtNumber_2").Text = "500";
                    Assert.Equal("1,500", Modal.Find<TextBox>(n, "txtNumber_6").Text);
                    Modal.Click(n, "btnOk");
                });
                Modal.Click(f, "CmdBnName_F82T");
                Modal.Click(f, "btnF11Input");
            }));

            var lstF82T = F82T_BLL.GetData(ADX8Dlg.nKDATNo, 16);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, lstF82T.Select(r => r.F82T_Kubun));
            Assert.Equal(new decimal[] { 1000, 500, 0, 1500 }, lstF82T.Select(r => r.F82T_Total));
            Assert.Equal(new decimal[] { 300, 0, 0, 300 }, lstF82T.Select(r => r.F82T_TotalIn));
        }

        [Fact]
        public void SecuritiesRowWithAmountOrDateOutOfRangeIsNotSaved()
        {
            WithMainDialog(dlg => OpenSchedule<F07TWND>(dlg, 6, f =>
            {
                int nRows = F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count;
                StartEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "OutOfRange";

                // Twelve digits: the amount is refused and set back to 0.
                Modal.Find<TextBox>(f, "txtMoveMoney").Text = "123,456,789,012";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Equal("0", Modal.Find<TextBox>(f, "txtMoveMoney").Text);

                // Month 13 of the move date is refused.
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = ADX8Dlg.bWareki ? "R.05/13/01" : "2023/13/01";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Equal(nRows, F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count);

                // With both in range the row is saved.
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = ADX8Dlg.bWareki ? "R.05/12/01" : "2023/12/01";
                Modal.Click(f, "btnF12Input");
                Assert.Equal(nRows + 1, F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count);
                Modal.Click(f, "btnF11Input");
            }));
        }
    }
}
