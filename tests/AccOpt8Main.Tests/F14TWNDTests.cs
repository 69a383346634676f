using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑫ 土地の売上高等の内訳書 (F14TWND), opened from its button on the main dialog.
    /// </summary>
    public class F14TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(14, typeof(F14TWND), f =>
            {
                Modal.Choose(f, "Combo0", "土地");
                Modal.Find<TextBox>(f, "imText0").Text = "所在地一";
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/02";
                Modal.Find<TextBox>(f, "imText2").Text = "売上先一";
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "30000000";
            }, "土地", "所在地一", "R.06/02", "売上先一", "30,000,000");
        }

        [Fact]
        public void SaleMonthOutsideTheYearIsRefused()
        {
            MainDialog.Open<F14TWND>(14, f =>
            {
                int nRows = F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count;
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "所在地二";
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.06/13";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
                Assert.Equal(nRows, F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count);
                MainDialog.CloseWithoutSaving(f);
            });
        }

        [Fact]
        public void CloseRefusedForTheNewItemEntryOfTheKindSavesNothing()
        {
            MainDialog.Open<F14TWND>(14, f =>
            {
                int nRows = F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count;
                MainDialog.CloseRefusedForTheNewItemEntry(f, "所在地三");
                Assert.Equal(nRows, F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count);
            });
        }
    }
}
