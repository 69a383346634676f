using System.Linq;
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
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(13, typeof(F13TWND), f =>
            {
                Modal.Choose(f, "Combo0", "長期借入金");
                Modal.Find<TextBox>(f, "imText0").Text = "借入先一";
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "1000000";
                Modal.Find<TextBox>(f, "cTxtInterest").Text = "25000";
            }, "長期借入金", "借入先一", "1,000,000", "25,000");
        }

        [Fact]
        public void InterestOfMoreThanElevenDigitsIsRefused()
        {
            MainDialog.Open<F13TWND>(13, f =>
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
            });
        }

        [Fact]
        public void TotalsStayRightWhenTheSortIsCancelledAndARowDeleted()
        {
            MainDialog.Run(dlg =>
            {
                MainDialog.AddRow(dlg, 13, typeof(F13TWND), f =>
                {
                    Modal.Choose(f, "Combo0", "短期借入金");
                    Modal.Find<TextBox>(f, "imText0").Text = "借入先三";
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "300000";
                    Modal.Find<TextBox>(f, "cTxtInterest").Text = "3000";
                });
                MainDialog.Open<F13TWND>(dlg, 13, f =>
                {
                    int nRows = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count;
                    MainDialog.CancelSortThenDeleteFirstRow(f);
                    var lstLeft = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13);
                    Assert.Equal(nRows - 1, lstLeft.Count);
                    Assert.Equal(string.Format("{0:N0}", lstLeft.Sum(r => r.F13T_Money)), Modal.Find<Label>(f, "lblTotalMoney").Text);
                    Assert.Equal(string.Format("{0:N0}", lstLeft.Sum(r => r.F13T_Interst)), Modal.Find<Label>(f, "lblTotalInterest").Text);
                    f.Close();
                });
            });
        }

        [Fact]
        public void CloseRefusedForTheNewItemEntryOfTheKindSavesNothing()
        {
            MainDialog.Open<F13TWND>(13, f =>
            {
                int nRows = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count;
                MainDialog.CloseRefusedForTheNewItemEntry(f, "借入先四");
                Assert.Equal(nRows, F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count);
            });
        }
    }
}
