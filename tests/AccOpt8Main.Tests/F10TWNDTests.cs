using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑨ 買掛金（未払金・未払費用）の内訳書, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F10TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F10TWND>(10, w =>
            {
                // No rows yet: the form opens on the input row.
                Set(w, "Combo0", "未払金");
                Set(w, "imText3", "T7000012050002");
                Set(w, "imText0", "相手先一");
                Set(w, "cTxtMoney", "150000");
                Modal.Click(w, "btnF12Input");
                Modal.Click(w, "btnF11Input");
                Modal.Click(w, "btnF12Disp");
            });
            string[] row = null;
            Open<F10TWND>(10, w =>
            {
                row = Row(w, 0);
                Modal.Click(w, "btnF12Disp");
            });
            Assert.Equal(new[] { "未払金", "T7000012050002", "相手先一", "150,000" }, new[] { row[1], row[2], row[3], row[5] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[9].KUIT_RecordNo);
        }

        [Fact]
        public void UnpaidDividendsAndBonusesAreKeptInTheirOwnDialogAfterTheDateCheck()
        {
            bool bStayed = false;
            string[] texts = null;
            Open<F10TWND>(10, w =>
            {
                Modal.When<N012Dlg>(d =>
                {
                    Set(d, "mskTxtDate", "R.06/03/31");
                    Set(d, "txtNumber_0", "500000");
                    // 未払役員賞与 2行目: month 13 is refused and the dialog stays open.
                    Set(d, "mskTxtDate3", "R.06/13/01");
                    Set(d, "txtNumber_3", "20000");
                    Modal.Answer(DialogResult.OK);
                    Modal.Click(d, "btnOk");
                    bStayed = d.Visible;
                    Set(d, "mskTxtDate3", "R.06/12/01");
                    Modal.Click(d, "btnOk");
                    d.Dispose();
                });
                Modal.Click(w, "CmdBnName_F81T");
                Modal.When<N012Dlg>(d =>
                {
                    texts = new[] { "mskTxtDate", "txtNumber_0", "mskTxtDate3", "txtNumber_3" }.Select(n => Modal.Find<Control>(d, n).Text).ToArray();
                    d.Close();
                    // The form leaves N012Dlg undisposed; on Mono its finalizer would fail.
                    d.Dispose();
                });
                Modal.Click(w, "CmdBnName_F81T");
                Close(w);
            });
            Assert.True(bStayed);
            Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
            Assert.Equal(new[] { "R.06/03/31", "500,000", "R.06/12/01", "20,000" }, texts);
        }
    }
}
