using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑪ 借入金及び支払利子の内訳書 (F13TWND), opened from its button on the main dialog.
    /// </summary>
    public class F13TWNDTests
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
                MainDialog.Open<F13TWND>(dlg, 13, f =>
                {
                    MainDialog.NewEntry(f);
                    Choose(f, "Combo0", "長期借入金");
                    Modal.Find<TextBox>(f, "imText0").Text = "借入先一";
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "1000000";
                    Modal.Find<TextBox>(f, "cTxtInterest").Text = "25000";
                    Modal.Click(f, "btnF12Input");
                    MainDialog.CloseWithoutSaving(f);
                });
                // The schedule's row count comes back to the main dialog.
                Assert.Equal(1, ADX8Dlg.lstKUIT[13 - 1].KUIT_RecordNo);
                MainDialog.Open<F13TWND>(dlg, 13, f =>
                {
                    foreach (string text in new[] { "長期借入金", "借入先一", "1,000,000", "25,000" })
                    {
                        Assert.True(MainDialog.GridShows(f, text), text);
                    }
                    f.Close();
                });
            });
        }

        [Fact]
        public void InterestOfMoreThanElevenDigitsIsRefused()
        {
            MainDialog.Run(dlg => MainDialog.Open<F13TWND>(dlg, 13, f =>
            {
                int nRows = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count;
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "借入先二";
                Modal.Find<TextBox>(f, "cTxtInterest").Text = "123456789012";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("金額が入力範囲を超えています", Modal.LastMessage);
                Assert.Equal(nRows, F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count);
                MainDialog.CloseWithoutSaving(f);
            }));
        }
    }
}
