using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑩-2 源泉所得税預り金の内訳 (F12TWND), opened from its button on the main dialog.
    /// </summary>
    public class F12TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(12, typeof(F12TWND), f =>
            {
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/03";
                Modal.Choose(f, "Combo0", "退職所得");
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "45000";
            }, "R.06/03", "退職所得", "45,000");
        }

        [Fact]
        public void MonthOutsideTheYearIsRefused()
        {
            MainDialog.Open<F12TWND>(12, f =>
            {
                int nRows = F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count;
                MainDialog.NewEntry(f);
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/13";
                Modal.Choose(f, "Combo0", "給与所得");
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "1000";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
                Assert.Equal(nRows, F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count);
                MainDialog.CloseWithoutSaving(f);
            });
        }
    }
}
