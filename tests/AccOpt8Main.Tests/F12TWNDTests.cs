using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑩-2 源泉所得税預り金の内訳, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F12TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F12TWND>(12, w =>
            {
                Input(w);
                Set(w, "imMask0", "R.06/03");
                Set(w, "Combo0", "退職所得");
                Set(w, "cTxtMoney", "45000");
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            string[] line = null;
            Open<F12TWND>(12, w =>
            {
                line = FirstLine(w, 1);
                Close(w);
            });
            Assert.Equal(new[] { "R.06/03", "退職所得", "45,000" }, new[] { line[0], line[1], line[2] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[12 - 1].KUIT_RecordNo);
        }

        [Fact]
        public void MonthOutsideTheYearIsRefused()
        {
            int nLines = 0;
            Open<F12TWND>(12, w =>
            {
                nLines = F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count;
                Input(w);
                Set(w, "imMask0", "R.06/13");
                Set(w, "Combo0", "給与所得");
                Set(w, "cTxtMoney", "1000");
                Modal.Answer(DialogResult.OK);
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
            Assert.Equal(nLines, F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12).Count);
        }
    }
}
