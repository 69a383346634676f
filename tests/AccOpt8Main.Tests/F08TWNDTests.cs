using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑦ 固定資産 (F08TWND, two grid rows an asset), opened from its button on the main dialog.
    /// </summary>
    public class F08TWNDTests
    {
        [Fact]
        public void RowSavedAndEditedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.Run(dlg =>
            {
                MainDialog.AddRow(dlg, 8, typeof(F08TWND), f =>
                {
                    Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = 1;
                    Modal.Find<TextBox>(f, "imText0").Text = "F08 office";
                    Modal.Find<TextBox>(f, "fTxtArea").Text = "123.45";
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "8000000";
                    Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.05/06/01";
                    Modal.Find<MaskedTextBox>(f, "imMask1").Text = "R.05/04";
                });
                MainDialog.Open<F08TWND>(dlg, 8, f =>
                {
                    DataGridView grd = Modal.Find<DataGridView>(f, "grdTWND");
                    int nRow = grd.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[1].Value, "F08 office")).Index;
                    Assert.Equal("R.05/06/01", grd[6, nRow].Value);
                    Assert.Equal("R.05/04", grd[6, nRow + 1].Value);

                    // F2 訂正 fills the input row with the asset, its dates included; the area is changed.
                    grd.CurrentCell = grd[1, nRow];
                    Modal.Click(f, "btnF2Disp");
                    Assert.Equal("R.05/06/01", Modal.Find<MaskedTextBox>(f, "imMask0").Text);
                    Modal.Find<TextBox>(f, "fTxtArea").Text = "200.5";
                    Modal.Click(f, "btnF12Input");
                    f.Close();
                });
            });
            var row = F08T_BLL.GetData(ADX8Dlg.nKDATNo, 8).Single(r => r.F08T_Use == "F08 office");
            Assert.Equal("土地", row.F08T_Kind);
            Assert.Equal(200.5, row.F08T_Area);
            Assert.Equal(8000000m, row.F08T_Money);
            Assert.Equal(20230601, row.F08T_MoveDate);
            Assert.Equal(20230401, row.F08T_GetDate);
        }

        [Fact]
        public void AreaOverTheRangeIsRefused()
        {
            MainDialog.Open<F08TWND>(8, f =>
            {
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "F08 too large";
                // Nine digits before the point fit; ten do not.
                Modal.Find<TextBox>(f, "fTxtArea").Text = "1234567890.12";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.True(Modal.Find<Panel>(f, "pnInputFrame").Visible);
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.DoesNotContain(F08T_BLL.GetData(ADX8Dlg.nKDATNo, 8), r => r.F08T_Use == "F08 too large");
        }

        [Fact]
        public void CloseRefusedForTheNewItemEntrySavesNothing()
        {
            MainDialog.Open<F08TWND>(8, f =>
            {
                MainDialog.CloseRefusedForTheNewItemEntry(f, "F08 new item");
            });
            Assert.DoesNotContain(F08T_BLL.GetData(ADX8Dlg.nKDATNo, 8), r => r.F08T_Use == "F08 new item");
        }
    }
}
