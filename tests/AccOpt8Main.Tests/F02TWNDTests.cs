using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ② 受取手形 (F02TWND, two grid rows a note), opened from its button on the main dialog.
    /// </summary>
    public class F02TWNDTests
    {
        [Fact]
        public void RowSavedAndEditedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.Run(dlg =>
            {
                MainDialog.AddRow(dlg, 2, typeof(F02TWND), f =>
                {
                    Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = 1;
                    Modal.Find<TextBox>(f, "imText4").Text = "7000012050002";
                    Modal.Find<TextBox>(f, "imText0").Text = "F02 drawer";
                    Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.05/04/15";
                    Modal.Find<MaskedTextBox>(f, "imMask1").Text = "R.05/07/15";
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "500000";
                });
                MainDialog.Open<F02TWND>(dlg, 2, f =>
                {
                    // Upper row: 他, 種類, 登録番号, 振出人, 振出年月日, 支払期日; lower row: 支店, 金額.
                    DataGridView grd = Modal.Find<DataGridView>(f, "grdTWND");
                    int nRow = grd.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[3].Value, "F02 drawer")).Index;
                    Assert.Equal("受取手形", grd[1, nRow].Value);
                    Assert.Equal("7000012050002", grd[2, nRow].Value);
                    Assert.Equal("R.05/04/15", grd[4, nRow].Value);
                    Assert.Equal("500,000", grd[2, nRow + 1].Value);

                    // F2 訂正: the note edited in place keeps its cells in their columns.
                    grd.CurrentCell = grd[1, nRow];
                    Modal.Click(f, "btnF2Disp");
                    Modal.Find<TextBox>(f, "cTxtMoney").Text = "510000";
                    Modal.Click(f, "btnF12Input");
                    Assert.Equal(grd.ColumnCount, grd.Rows[nRow].Cells.Count);
                    Assert.Equal("F02 drawer", grd[3, nRow].Value);
                    Assert.Equal("510,000", grd[2, nRow + 1].Value);
                    f.Close();
                });
            });
            var row = F02T_BLL.GetData(ADX8Dlg.nKDATNo, 2).Single(r => r.F02T_Drawer == "F02 drawer");
            Assert.Equal(20230415, row.F02T_DrawDate);
            Assert.Equal(20230715, row.F02T_PayDate);
            Assert.Equal(510000m, row.F02T_Money);
        }

        [Fact]
        public void ImpossibleDateIsRefused()
        {
            MainDialog.Open<F02TWND>(2, f =>
            {
                MainDialog.NewEntry(f);
                Modal.Find<TextBox>(f, "imText0").Text = "F02 Feb 31";
                Modal.Find<MaskedTextBox>(f, "imMask0").Text = "R.05/02/31";
                Modal.Answer(DialogResult.OK);
                Modal.Click(f, "btnF12Input");
                Assert.True(Modal.Find<Panel>(f, "pnInputFrame").Visible);
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.DoesNotContain(F02T_BLL.GetData(ADX8Dlg.nKDATNo, 2), r => r.F02T_Drawer == "F02 Feb 31");
        }

        [Fact]
        public void CloseRefusedForTheNewItemEntrySavesNothing()
        {
            MainDialog.Open<F02TWND>(2, f =>
            {
                MainDialog.CloseRefusedForTheNewItemEntry(f, "F02 new item");
            });
            Assert.DoesNotContain(F02T_BLL.GetData(ADX8Dlg.nKDATNo, 2), r => r.F02T_Drawer == "F02 new item");
        }
    }
}
