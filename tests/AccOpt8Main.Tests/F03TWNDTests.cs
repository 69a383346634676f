using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ③ 売掛金（未収入金） (F03TWND), opened from its button on the main dialog.
    /// </summary>
    public class F03TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(3, typeof(F03TWND), f =>
            {
                Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = 1;
                Modal.Find<TextBox>(f, "imText3").Text = "7000012050002";
                Modal.Find<TextBox>(f, "imText0").Text = "F03 customer";
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "330000";
            }, "F03 customer", "330,000");
            var row = F03T_BLL.GetData(ADX8Dlg.nKDATNo, 3).Single(r => r.F03T_Name == "F03 customer");
            Assert.Equal("売掛金", row.F03T_Kind);
            Assert.Equal("7000012050002", row.F03T_Number);
            Assert.Equal(330000m, row.F03T_Money);
        }

        [Fact]
        public void CorporateNumberWithAWrongCheckDigitIsRefused()
        {
            MainDialog.Open<F03TWND>(3, f =>
            {
                MainDialog.NewEntry(f);
                // 7000012050002 is valid; its check digit (the first) changed to 8.
                Modal.Find<TextBox>(f, "imText3").Text = "8000012050002";
                Modal.Find<TextBox>(f, "imText0").Text = "F03 wrong number";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.True(Modal.Find<Panel>(f, "pnInputFrame").Visible);
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.DoesNotContain(F03T_BLL.GetData(ADX8Dlg.nKDATNo, 3), r => r.F03T_Name == "F03 wrong number");
        }

        [Fact]
        public void RowInsertedAtTheTopAfterTheRowsAreNumberedAfreshIsSaved()
        {
            MainDialog.Run(dlg =>
            {
                // A first row numbered 1 leaves no number before it: the first F7 挿入 (上) numbers
                // the rows afresh (100, 200), the second goes in before them.
                F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, 3);
                F03T_BLL.InsertData(new AccOpt8DAL.F03T { F03T_KDAT_No = ADX8Dlg.nKDATNo, F03T_KUIT_UtiwakeID = 3, F03T_LineNo = 1, F03T_Kind = "売掛金", F03T_Name = "F03 first" });
                MainDialog.Open<F03TWND>(dlg, 3, f =>
                {
                    DataGridView grd = Modal.Find<DataGridView>(f, "grdTWND");
                    foreach (string strName in new[] { "F03 top 1", "F03 top 2" })
                    {
                        grd.CurrentCell = grd[0, 0];
                        Modal.When<N014Dlg>(d => Modal.Click(d, "CmdButton_0"));
                        Modal.Click(f, "btnF7Disp");
                        Modal.Find<TextBox>(f, "imText0").Text = strName;
                        Modal.Click(f, "btnF12Input");
                    }
                    f.Close();
                });
            });
            var rows = F03T_BLL.GetData(ADX8Dlg.nKDATNo, 3);
            F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, 3);
            Assert.Equal("F03 top 2", rows.First().F03T_Name);
        }
    }
}
