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
    /// The main dialog started on the host stand-in's settings, pointed at a database of these
    /// tests' own (accopt8_formsc_test) in which the host's open data set is already registered,
    /// so ADX8Dlg opens straight on its schedules.
    /// </summary>
    public class FormscFixture : IDisposable
    {
        public const string TestDB = "accopt8_formsc_test";
        /// <summary>The registered data set's number.</summary>
        public static int KDATNo;

        public FormscFixture()
        {
            string strDir = Path.GetDirectoryName(typeof(FormscFixture).Assembly.Location);
            string strIni = Path.Combine(Path.GetTempPath(), TestDB + ".ini");
            File.WriteAllLines(strIni, File.ReadAllLines(Path.Combine(strDir, "ADXHost.ini"))
                .Select(s => s.StartsWith("Database=") ? "Database=" + TestDB : s));
            Environment.SetEnvironmentVariable("ADXHOST_INI", strIni);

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
            KDATNo = (int)db.KDAT_No;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ADXHOST_INI", null);
        }

        /// <summary>Shows the main dialog on its schedules tab, runs act in it, then closes it.</summary>
        public static void WithMainDialog(Action<ADX8Dlg> act)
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

        /// <summary>Clicks schedule button nIdx (内訳書ID - 1), runs act on the form it opens, then closes that form.</summary>
        public static void OpenSchedule<T>(ADX8Dlg dlg, int nIdx, Action<T> act) where T : Form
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
                    // A form left in entry mode asks whether to save on closing.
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

        /// <summary>The texts of the schedule form's grid rows.</summary>
        public static string[] GridTexts(Form f)
        {
            return Modal.Find<DataGridView>(f, "grdTWND").Rows.Cast<DataGridViewRow>()
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)).ToArray();
        }
    }

    [CollectionDefinition("formsc")]
    public class FormscCollection : ICollectionFixture<FormscFixture>
    {
    }

    /// <summary>⑮-1 地代家賃等 (F17TWND) as the main dialog opens it.</summary>
    [Collection("formsc")]
    public class F17TWNDTests
    {
        /// <summary>Fills the entry row: kind (combo item), use, lessor, amount; the dates keep today.</summary>
        private static void Enter(Form f, int nKind, string strUse, string strName, string strMoney)
        {
            Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = nKind;
            Modal.Find<TextBox>(f, "imText0").Text = strUse;
            Modal.Find<TextBox>(f, "imText2").Text = strName;
            Modal.Find<TextBox>(f, "cTxtMoney").Text = strMoney;
        }

        [Fact]
        public void RowEnteredAndSavedIsThereWhenTheFormOpensAgain()
        {
            F17T_BLL.DeleteData("F17T", FormscFixture.KDATNo, 17);
            FormscFixture.WithMainDialog(dlg =>
            {
                // No rows yet: the form opens in entry mode; F12 saves, F11 leaves entry mode.
                FormscFixture.OpenSchedule<F17TWND>(dlg, 16, f =>
                {
                    Enter(f, 2, "店舗", "大家商事", "240000");
                    Modal.Click(f, "btnF12Input");
                    Modal.Click(f, "btnF11Input");
                });
                Assert.Equal(1, ADX8Dlg.lstKUIT[16].KUIT_RecordNo);
                FormscFixture.OpenSchedule<F17TWND>(dlg, 16, f =>
                {
                    string[] texts = FormscFixture.GridTexts(f);
                    Assert.Contains("家賃", texts);
                    Assert.Contains("店舗", texts);
                    Assert.Contains("240,000", texts);
                });
            });
            F17T row = F17T_BLL.GetData(FormscFixture.KDATNo, 17).Single();
            Assert.Equal(new object[] { "家賃", "店舗", "大家商事", 240000m }, new object[] { row.F17T_Kind, row.F17T_Use, row.F17T_Name, row.F17T_Money });
        }

        [Fact]
        public void RegistrationNumberIsSavedOnlyWithItsDigitsAndCheckDigitRight()
        {
            F17T_BLL.DeleteData("F17T", FormscFixture.KDATNo, 17);
            FormscFixture.WithMainDialog(dlg => FormscFixture.OpenSchedule<F17TWND>(dlg, 16, f =>
            {
                TextBox number = Modal.Find<TextBox>(f, "imText5");
                foreach (string strWrong in new[] { "123", "1000012050002", "T700001205000" })
                {
                    Enter(f, 1, "駐車場", "地主", "1000");
                    number.Text = strWrong;
                    Modal.Answer(DialogResult.OK);
                    Modal.Click(f, "btnF12Input");
                    Assert.Contains("登録できません。", Modal.LastMessage);
                    Assert.Empty(F17T_BLL.GetData(FormscFixture.KDATNo, 17));
                }
                // A corporate number, or T and the same 13 digits, is saved.
                number.Text = "T7000012050002";
                Modal.Click(f, "btnF12Input");
                Modal.Click(f, "btnF11Input");
            }));
            Assert.Equal("T7000012050002", F17T_BLL.GetData(FormscFixture.KDATNo, 17).Single().F17T_Number);
        }
    }
}
