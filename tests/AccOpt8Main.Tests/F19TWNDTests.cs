using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑮-3 工業所有権等の使用料 (F19TWND), opened from its button on the main dialog.
    /// </summary>
    public class F19TWNDTests
    {
        /// <summary>Fills the input row: right (combo item), payee, amount; the four periods keep this month.</summary>
        private static void Enter(Form f, int nKind, string strName, string strMoney)
        {
            MainDialog.NewEntry(f);
            Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = nKind;
            Modal.Find<TextBox>(f, "imText0").Text = strName;
            Modal.Find<TextBox>(f, "cTxtMoney").Text = strMoney;
        }

        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(19, typeof(F19TWND), f => Enter(f, 4, "F19 商標の使用先", "150000"), "F19 商標の使用先", "150,000");
            var row = F19T_BLL.GetData(ADX8Dlg.nKDATNo, 19).Single(r => r.F19T_Name == "F19 商標の使用先");
            Assert.Equal("商標権", row.F19T_Kind);
            Assert.Equal(150000m, row.F19T_Money);
        }

        [Fact]
        public void PeriodIsAYearAndAnExistingMonth()
        {
            MainDialog.Open<F19TWND>(19, f =>
            {
                Enter(f, 1, "F19 特許の使用先", "1000");
                MaskedTextBox start = Modal.Find<MaskedTextBox>(f, "imMask2");
                start.Text = "R.05/13";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
                Assert.DoesNotContain(F19T_BLL.GetData(ADX8Dlg.nKDATNo, 19), r => r.F19T_Name == "F19 特許の使用先");
                start.Text = "R.05/12";
                Modal.Click(f, "btnF12Input");
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.Equal(20231201, F19T_BLL.GetData(ADX8Dlg.nKDATNo, 19).Single(r => r.F19T_Name == "F19 特許の使用先").F19T_P_Start);
        }
    }
}
