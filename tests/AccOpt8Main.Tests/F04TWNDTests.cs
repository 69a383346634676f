using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ④-1 仮払金（前渡金） (F04TWND), opened from its button on the main dialog.
    /// </summary>
    public class F04TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(4, typeof(F04TWND), f =>
            {
                Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = 1;
                Modal.Find<TextBox>(f, "imText3").Text = "T7000012050002";
                Modal.Find<TextBox>(f, "imText0").Text = "F04 payee";
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "44000";
            }, "F04 payee", "44,000");
            var row = F04T_BLL.GetData(ADX8Dlg.nKDATNo, 4).Single(r => r.F04T_Name == "F04 payee");
            Assert.Equal("仮払金", row.F04T_Kind);
            Assert.Equal("T7000012050002", row.F04T_Number);
            Assert.Equal(44000m, row.F04T_Money);
        }

        [Fact]
        public void AmountOfTwelveDigitsIsRefusedAndCleared()
        {
            MainDialog.Open<F04TWND>(4, f =>
            {
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "F04 too much";
                TextBox txtMoney = Modal.Find<TextBox>(f, "cTxtMoney");
                txtMoney.Text = "123456789012";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Equal("0", txtMoney.Text);
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.DoesNotContain(F04T_BLL.GetData(ADX8Dlg.nKDATNo, 4), r => r.F04T_Name == "F04 too much");
        }
    }
}
