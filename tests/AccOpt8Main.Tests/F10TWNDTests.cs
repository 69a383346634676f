using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// ⑨ 買掛金（未払金・未払費用）の内訳書 (F10TWND), opened from its button on the main dialog.
    /// </summary>
    public class F10TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            MainDialog.RowSavedIsShownAgain(10, typeof(F10TWND), f =>
            {
                Modal.Choose(f, "Combo0", "未払金");
                Modal.Find<TextBox>(f, "imText3").Text = "T7000012050002";
                Modal.Find<TextBox>(f, "imText0").Text = "相手先一";
                Modal.Find<TextBox>(f, "cTxtMoney").Text = "150000";
            }, "未払金", "T7000012050002", "相手先一", "150,000");
        }

        [Fact]
        public void UnpaidDividendsAndBonusesAreKeptInTheirOwnDialogAfterTheDateCheck()
        {
            // 未払配当金／未払役員賞与 (N012Dlg, F81T): two dates and amounts each.
            string[] names = { "mskTxtDate", "txtNumber_0", "mskTxtDate3", "txtNumber_3" };
            string[] texts = null;
            string strMessage = null;
            bool bStayed = false;
            MainDialog.Open<F10TWND>(10, f =>
            {
                Modal.When<N012Dlg>(d =>
                {
                    Modal.Find<Control>(d, "mskTxtDate").Text = "R.06/03/31";
                    Modal.Find<Control>(d, "txtNumber_0").Text = "500000";
                    // Month 13 is refused and the dialog stays open.
                    Modal.Find<Control>(d, "mskTxtDate3").Text = "R.06/13/01";
                    Modal.Find<Control>(d, "txtNumber_3").Text = "20000";
                    Modal.Answer(DialogResult.OK);
                    Modal.Click(d, "btnOk");
                    strMessage = Modal.LastMessage;
                    bStayed = d.Visible;
                    Modal.Find<Control>(d, "mskTxtDate3").Text = "R.06/12/01";
                    Modal.Click(d, "btnOk");
                    // The form leaves N012Dlg undisposed; on Mono its finalizer would fail.
                    d.Dispose();
                });
                Modal.Click(f, "CmdBnName_F81T");
                Modal.When<N012Dlg>(d =>
                {
                    texts = names.Select(n => Modal.Find<Control>(d, n).Text).ToArray();
                    d.Close();
                    d.Dispose();
                });
                Modal.Click(f, "CmdBnName_F81T");
                MainDialog.CloseWithoutSaving(f);
            });
            Assert.Contains("日付の入力が間違っています", strMessage);
            Assert.True(bStayed);
            Assert.Equal(new[] { "R.06/03/31", "500,000", "R.06/12/01", "20,000" }, texts);
        }
    }
}
