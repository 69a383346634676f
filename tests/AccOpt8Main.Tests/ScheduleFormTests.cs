using System;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// The schedule forms F05, F06, F07, F09, F16, F20 and F21 (and their sub-dialogs) as the main
    /// dialog opens them.
    /// </summary>
    public class ScheduleFormTests
    {
        [Theory]
        [InlineData(5, typeof(F05TWND))]
        [InlineData(6, typeof(F06TWND))]
        [InlineData(7, typeof(F07TWND))]
        [InlineData(9, typeof(F09TWND))]
        [InlineData(16, typeof(F16TWND))]
        [InlineData(20, typeof(F20TWND))]
        [InlineData(21, typeof(F21TWND))]
        public void RowEnteredAndSavedIsThereWhenTheFormOpensAgain(int n, Type formType)
        {
            string strName = "Row" + formType.Name;
            MainDialog.RowSavedIsShownAgain(n, formType, f => Modal.Find<TextBox>(f, "imText0").Text = strName, strName);
        }

        [Theory]
        [InlineData(5, typeof(F05TWND))]
        [InlineData(6, typeof(F06TWND))]
        [InlineData(9, typeof(F09TWND))]
        [InlineData(20, typeof(F20TWND))]
        [InlineData(21, typeof(F21TWND))]
        public void RowMarkedOtherKeepsItsCellsWhenSortedAndRestored(int n, Type formType)
        {
            // その他行 puts an image cell in column 0, replaced again when the row is saved, sorted
            // and put back in order (through Common.SetGridCell: Mono inserts a cell set by index).
            string strName = "Other" + formType.Name;
            Action<Form> act = f =>
            {
                DataGridView grd = Modal.Find<DataGridView>(f, "grdTWND");
                Action cellsInColumns = () => Assert.All(grd.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(grd.ColumnCount, r.Cells.Count));
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = strName;
                Modal.Click(f, "btnF3Input");
                Modal.Click(f, "btnF12Input");
                cellsInColumns();
                Modal.Click(f, "btnF11Input");
                Modal.When<N040Dlg>(d => Modal.Click(d, "CmdButton_0"));
                Modal.Click(f, "btnF11Disp");
                Modal.When<N041Dlg>(d => Modal.Click(d, "CmdButton_0"));
                Modal.Click(f, "btnF11Disp");
                cellsInColumns();
                Assert.True(MainDialog.GridShows(f, strName));
                f.Close();
            };
            MainDialog.Run(dlg => MainDialog.Open(dlg, n, formType, act));
        }

        [Fact]
        public void StaffCostBreakdownIsSavedWithItsTotalRow()
        {
            // 人件費の内訳 (F82T) from F16's button: three 区分 and the 計 row that adds them up.
            MainDialog.Open<F16TWND>(16, f =>
            {
                Modal.When<N013Dlg>(n =>
                {
                    Modal.Find<TextBox>(n, "txtNumber_0").Text = "1,000";
                    Modal.Find<TextBox>(n, "txtNumber_1").Text = "300";
                    Modal.Find<TextBox>(n, "txtNumber_2").Text = "500";
                    Assert.Equal("1,500", Modal.Find<TextBox>(n, "txtNumber_6").Text);
                    Modal.Click(n, "btnOk");
                });
                Modal.Click(f, "CmdBnName_F82T");
                Modal.Click(f, "btnF11Input");
                f.Close();
            });

            var lstF82T = F82T_BLL.GetData(ADX8Dlg.nKDATNo, 16);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, lstF82T.Select(r => r.F82T_Kubun));
            Assert.Equal(new decimal[] { 1000, 500, 0, 1500 }, lstF82T.Select(r => r.F82T_Total));
            Assert.Equal(new decimal[] { 300, 0, 0, 300 }, lstF82T.Select(r => r.F82T_TotalIn));
        }

        [Fact]
        public void SecuritiesRowWithAmountOrDateOutOfRangeIsNotSaved()
        {
            MainDialog.Open<F07TWND>(7, f =>
            {
                int nRows = F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count;
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "OutOfRange";

                // Twelve digits: the amount is refused and set back to 0.
                Modal.Find<TextBox>(f, "txtMoveMoney").Text = "123,456,789,012";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Equal("0", Modal.Find<TextBox>(f, "txtMoveMoney").Text);

                // Month 13 of the move date is refused.
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = ADX8Dlg.bWareki ? "R.05/13/01" : "2023/13/01";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.Equal(nRows, F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count);

                // With both in range the row is saved.
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = ADX8Dlg.bWareki ? "R.05/12/01" : "2023/12/01";
                Modal.Click(f, "btnF12Input");
                Assert.Equal(nRows + 1, F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7).Count);
                Modal.Click(f, "btnF11Input");
                f.Close();
            });
        }

        [Fact]
        public void SecuritiesCloseRefusedForTheNewItemEntrySavesNothing()
        {
            MainDialog.Open<F07TWND>(7, f =>
            {
                MainDialog.CloseRefusedForTheNewItemEntry(f, "F07 new item");
            });
            Assert.DoesNotContain(F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7), r => r.F07T_Brand == "F07 new item");
        }

        [Fact]
        public void LoanTotalsStayRightWhenTheSortIsCancelledAndARowDeleted()
        {
            MainDialog.Run(dlg =>
            {
                MainDialog.AddRow(dlg, 5, typeof(F05TWND), f =>
                {
                    Modal.Find<TextBox>(f, "imText0").Text = "F05 loan";
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "400000";
                    Modal.Find<TextBox>(f, "cTxtInterest").Text = "4000";
                });
                MainDialog.Open<F05TWND>(dlg, 5, f =>
                {
                    int nRows = F05T_BLL.GetData(ADX8Dlg.nKDATNo, 5).Count;
                    MainDialog.CancelSortThenDeleteFirstRow(f);
                    var lstLeft = F05T_BLL.GetData(ADX8Dlg.nKDATNo, 5);
                    Assert.Equal(nRows - 1, lstLeft.Count);
                    Assert.Equal(string.Format("{0:N0}", lstLeft.Sum(r => r.F05T_Money)), Modal.Find<Label>(f, "lblTotalMoney").Text);
                    Assert.Equal(string.Format("{0:N0}", lstLeft.Sum(r => r.F05T_Interest)), Modal.Find<Label>(f, "lblTotalInterest").Text);
                    f.Close();
                });
            });
        }
    }
}
