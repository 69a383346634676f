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
    }
}
