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
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(15, typeof(F15TWND), f =>
            {
                Modal.Find<TextBox>(f, "imText0").Text = "事業所一";
                Modal.Choose(f, "Combo0", "役員");
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "5000000";
                Modal.Find<TextBox>(f, "cTxtWorker").Text = "12";
            }, "事業所一", "役員", "5,000,000", "12");
        }

        [Fact]
        public void WorkerCountOfMoreThanElevenDigitsIsRefused()
        {
            MainDialog.Open<F15TWND>(15, f =>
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
            });
        }

        [Fact]
        public void RowWithTheNewItemEntryChosenIsNotSavedOnClose()
        {
            MainDialog.Open<F15TWND>(15, f =>
            {
                int nRows = F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count;
                MainDialog.CloseRefusedForTheNewItemEntry(f, "事業所三");
                Assert.Equal(nRows, F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count);
            });
        }
    }
}
