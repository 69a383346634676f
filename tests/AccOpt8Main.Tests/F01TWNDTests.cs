using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ① 預貯金等 (F01TWND), opened from its button on the main dialog.
    /// </summary>
    public class F01TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(1, typeof(F01TWND), f =>
            {
                Modal.Find<ComboBox>(f, "Combo2").SelectedIndex = 1;
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "150000";
                Modal.Find<TextBox>(f, "imText1").Text = "F01 saved";
            }, "F01 saved", "150,000");
            var row = F01T_BLL.GetData(ADX8Dlg.nKDATNo, 1).Single(r => r.F01T_Tekiyo == "F01 saved");
            Assert.Equal("普通預金", row.F01T_Kind);
            Assert.Equal(150000m, row.F01T_Money);
        }

        [Fact]
        public void ItemEditAddsABankToTheListAndTheCombo()
        {
            MainDialog.Open<F01TWND>(1, f =>
            {
                MainDialog.NewEntry(f);
                ComboBox cbxBank = Modal.Find<ComboBox>(f, "Combo0");
                cbxBank.Focus();
                // F2 項目編集 on the bank combo: N020Dlg edits the bank list (CBIT).
                Modal.When<N020Dlg>(d =>
                {
                    Modal.Find<TextBox>(d, "txtEditValue").Text = "Aozora";
                    Modal.Click(d, "btnEnd");
                });
                Button btnF2 = Modal.Find<Button>(f, "btnF2Input");
                btnF2.Focus();
                btnF2.PerformClick();
                Assert.Contains("Aozora", cbxBank.Items.Cast<AccOpt8DAL.CBIT>().Select(c => c.CBIT_ListName));
                MainDialog.CloseWithoutSaving(f);
            });
            byte nBankID = IFMT_BLL.GetComboIDByColumnIdx(1, 1);
            Assert.Contains("Aozora", CBIT_BLL.GetComboData(ADX8Dlg.nKDATNo, nBankID).Select(c => c.CBIT_ListName));
        }
    }
}
