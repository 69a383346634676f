using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑩-1 仮受金（前受金・預り金）の内訳書 (F11TWND), opened from its button on the main dialog.
    /// </summary>
    public class F11TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(11, typeof(F11TWND), f =>
            {
                Modal.Choose(f, "Combo0", "前受金");
                Modal.Find<TextBox>(f, "imText0").Text = "預り先一";
                Modal.Choose(f, "Combo1", "役員");
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "70000";
            }, "前受金", "預り先一", "役員", "70,000");
        }

        [Fact]
        public void RegistrationNumberWithAWrongCheckDigitIsRefused()
        {
            MainDialog.Open<F11TWND>(11, f =>
            {
                int nRows = F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11).Count;
                MainDialog.NewEntry(f);
                // T + 法人番号 7000012050002 is right; its check digit 7 made 8 is not.
                Modal.Find<TextBox>(f, "imText3").Text = "T8000012050002";
                Modal.Find<TextBox>(f, "imText0").Text = "預り先二";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Contains("登録番号(法人番号)が正しくありません", Modal.LastMessage);
                Assert.Equal(nRows, F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11).Count);
                MainDialog.CloseWithoutSaving(f);
            });
        }
    }
}
