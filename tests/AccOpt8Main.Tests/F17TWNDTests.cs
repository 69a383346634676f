using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑮-1 地代家賃等 (F17TWND), opened from its button on the main dialog.
    /// </summary>
    public class F17TWNDTests
    {
        /// <summary>Fills the input row: kind (combo item), use, lessor, amount; the dates keep today.</summary>
        private static void Enter(Form f, int nKind, string strUse, string strName, string strMoney)
        {
            MainDialog.NewEntry(f);
            Modal.Find<ComboBox>(f, "Combo0").SelectedIndex = nKind;
            Modal.Find<TextBox>(f, "imText0").Text = strUse;
            Modal.Find<TextBox>(f, "imText2").Text = strName;
            Modal.Find<TextBox>(f, "cTxtMoney").Text = strMoney;
        }

        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(17, typeof(F17TWND), f => Enter(f, 2, "F17 店舗", "大家商事", "240000"), "F17 店舗", "240,000");
            var row = F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17).Single(r => r.F17T_Use == "F17 店舗");
            Assert.Equal(new object[] { "家賃", "大家商事", 240000m }, new object[] { row.F17T_Kind, row.F17T_Name, row.F17T_Money });
        }

        [Fact]
        public void RegistrationNumberIsSavedOnlyWithItsDigitsAndCheckDigitRight()
        {
            MainDialog.Open<F17TWND>(17, f =>
            {
                TextBox number = Modal.Find<TextBox>(f, "imText5");
                foreach (string strWrong in new[] { "123", "1000012050002", "T700001205000" })
                {
                    Enter(f, 1, "F17 駐車場", "地主", "1000");
                    number.Text = strWrong;
                    Modal.Answer(DialogResult.OK);
                    Modal.Click(f, "btnF12Input");
                    Assert.Contains("登録できません。", Modal.LastMessage);
                }
                Assert.DoesNotContain(F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17), r => r.F17T_Use == "F17 駐車場");
                // T and a corporate number's 13 digits is saved.
                number.Text = "T7000012050002";
                Modal.Click(f, "btnF12Input");
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.Equal("T7000012050002", F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17).Single(r => r.F17T_Use == "F17 駐車場").F17T_Number);
        }
    }
}
