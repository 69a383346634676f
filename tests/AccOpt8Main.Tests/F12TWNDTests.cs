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
        private static void Choose(Form f, string name, string item)
        {
            ComboBox cbx = Modal.Find<ComboBox>(f, name);
            cbx.SelectedIndex = cbx.FindStringExact(item);
        }

        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.Run(dlg =>
            {
                MainDialog.Open<F12TWND>(dlg, 12, f =>
                {
                    MainDialog.NewEntry(f);
                    Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/03";
                    Choose(f, "Combo0", "退職所得");
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "45000";
                    Modal.Click(f, "btnF12Input");
                    MainDialog.CloseWithoutSaving(f);
                });
                // The schedule's row count comes back to the main dialog.
                Assert.Equal(1, ADX8Dlg.lstKUIT[12 - 1].KUIT_RecordNo);
                MainDialog.Open<F12TWND>(dlg, 12, f =>
                {
                    foreach (string text in new[] { "R.06/03", "退職所得", "45,000" })
                    {
                        Assert.True(MainDialog.GridShows(f, text), text);
                    }
                    f.Close();
                });
            });
        }

        [Fact]
        public void MonthOutsideTheYearIsRefused()
        {
            MainDialog.Run(dlg => MainDialog.Open<F12TWND>(dlg, 12, f =>
            {
                int nRows = F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count;
                MainDialog.NewEntry(f);
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/13";
                Choose(f, "Combo0", "給与所得");
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "1000";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
                Assert.Equal(nRows, F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count);
                MainDialog.CloseWithoutSaving(f);
            }));
        }
    }
}
