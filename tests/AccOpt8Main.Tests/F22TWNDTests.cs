using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// その他 (F22TWND) and the free schedules whose layout and name are chosen with N030Dlg on
    /// the main dialog.
    /// </summary>
    public class F22TWNDTests
    {
        /// <summary>
        /// Fills the input row: the account 雑収入 (first of the data set's list of accounts, list 27,
        /// which starts empty), item, amount.
        /// </summary>
        private static void Enter(Form f, string strItem, string strMoney)
        {
            Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = 1;
            Modal.Find<TextBox>(f, "imText0").Text = strItem;
            Modal.Find<TextBox>(f, "cTxtMoney").Text = strMoney;
        }

        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.Run(dlg =>
            {
                CBIT_BLL.UpdateComboData(ADX8Dlg.nKDATNo, 27, 1, "雑収入");
                MainDialog.AddRow(dlg, 22, typeof(F22TWND), f =>
                {
                    Enter(f, "F22 作業くず売却", "12000");
                    // F3 その他行 marks the row, shown as a picture in the first column.
                    Modal.Click(f, "btnF3Input");
                });
                MainDialog.Open<F22TWND>(dlg, 22, f =>
                {
                    Assert.True(MainDialog.GridShows(f, "F22 作業くず売却"));
                    Assert.True(MainDialog.GridShows(f, "12,000"));
                    DataGridViewRow row = Modal.Find<DataGridView>(f, "grdTWND").Rows.Cast<DataGridViewRow>()
                        .Single(r => Equals(r.Cells[2].Value, "F22 作業くず売却"));
                    Assert.IsType<DataGridViewImageCell>(row.Cells[0]);
                    Assert.Equal(row.DataGridView.ColumnCount, row.Cells.Count);
                    f.Close();
                });
            });
            F22T saved = F22T_BLL.GetData(ADX8Dlg.nKDATNo, 22).Single(r => r.F22T_Item == "F22 作業くず売却");
            Assert.Equal(new object[] { "雑収入", 12000m, true }, new object[] { saved.F22T_Kind, saved.F22T_Money, saved.F22T_LastIndex });
        }

        [Fact]
        public void FreeScheduleTakesTheLayoutAndNameChosenInN030Dlg()
        {
            int nFree = 0;
            MainDialog.Run(dlg =>
            {
                CBIT_BLL.UpdateComboData(ADX8Dlg.nKDATNo, 27, 1, "雑収入");
                // The first free schedule not registered yet: N030Dlg asks its layout and name.
                nFree = ADX8Dlg.lstKUIT.FindIndex(22, k => k.KUIT_UtiwakeID == 0) + 1;
                Modal.When<N030Dlg>(d =>
                {
                    Modal.Find<TextBox>(d, "txtName").Text = "F22 雑益（自由）";
                    Modal.Find<ListBox>(d, "lbForm").SelectedIndex = 0;
                    Modal.Click(d, "btnOk");
                });
                MainDialog.AddRow(dlg, nFree, typeof(F22TWND), f =>
                {
                    Assert.Equal("F22 雑益（自由）", f.Text);
                    Enter(f, "F22 自由の行", "700");
                });
                // Chosen once: the button now opens the form straight away, with its own rows.
                MainDialog.Open<F22TWND>(dlg, nFree, f =>
                {
                    Assert.True(MainDialog.GridShows(f, "F22 自由の行"));
                    Assert.False(MainDialog.GridShows(f, "F22 作業くず売却"));
                    f.Close();
                });
            });
            KUIT kuit = KUIT_BLL.GetAllKUITInfo(ADX8Dlg.nKDATNo).Single(k => k.KUIT_UtiwakeID == nFree);
            // The data set ends after 2024-03-01: the report form of its own その他 (C0B), not data 0's (C0A).
            Assert.Equal(new object[] { "F22 雑益（自由）", "F22T", 22, "C0BH04P" }, new object[] { kuit.KUIT_UtiwakeName, kuit.KUIT_TableName, kuit.KUIT_EditID, kuit.KUIT_JiveFormName });
            Assert.Equal(700m, F22T_BLL.GetData(ADX8Dlg.nKDATNo, nFree).Single().F22T_Money);
        }
    }
}
