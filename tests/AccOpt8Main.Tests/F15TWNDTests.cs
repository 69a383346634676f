using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑬ 売上高等の事業所別内訳書 (F15TWND), opened from its button on the main dialog.
    /// </summary>
    public class F15TWNDTests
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
                MainDialog.Open<F15TWND>(dlg, 15, f =>
                {
                    MainDialog.NewEntry(f);
                    Modal.Find<TextBox>(f, "imText0").Text = "事業所一";
                    Choose(f, "Combo0", "役員");
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "5000000";
                    Modal.Find<TextBox>(f, "cTxtWorker").Text = "12";
                    Modal.Click(f, "btnF12Input");
                    MainDialog.CloseWithoutSaving(f);
                });
                // The schedule's row count comes back to the main dialog.
                Assert.Equal(1, ADX8Dlg.lstKUIT[15 - 1].KUIT_RecordNo);
                MainDialog.Open<F15TWND>(dlg, 15, f =>
                {
                    foreach (string text in new[] { "事業所一", "役員", "5,000,000", "12" })
                    {
                        Assert.True(MainDialog.GridShows(f, text), text);
                    }
                    f.Close();
                });
            });
        }

        [Fact]
        public void WorkerCountOfMoreThanElevenDigitsIsRefused()
        {
            MainDialog.Run(dlg => MainDialog.Open<F15TWND>(dlg, 15, f =>
            {
                int nRows = F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count;
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "事業所二";
                Modal.Find<TextBox>(f, "cTxtWorker").Text = "123456789012";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("金額が入力範囲を超えています", Modal.LastMessage);
                Assert.Equal(nRows, F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count);
                MainDialog.CloseWithoutSaving(f);
            }));
        }
    }
}
