using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑬ 売上高等の事業所別内訳書, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F15TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F15TWND>(15, w =>
            {
                Input(w);
                Set(w, "imText0", "事業所一");
                Set(w, "Combo0", "役員");
                Set(w, "cTxtMoney", "5000000");
                Set(w, "cTxtWorker", "12");
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            string[] line = null;
            Open<F15TWND>(15, w =>
            {
                line = FirstLine(w, 2);
                Close(w);
            });
            Assert.Equal(new[] { "事業所一", "役員", "5,000,000", "12" }, new[] { line[0], line[4], line[6], line[8] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[15 - 1].KUIT_RecordNo);
        }

        [Fact]
        public void WorkerCountOfMoreThanElevenDigitsIsRefused()
        {
            int nLines = 0;
            Open<F15TWND>(15, w =>
            {
                nLines = F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count;
                Input(w);
                Set(w, "imText0", "事業所二");
                Set(w, "cTxtWorker", "123456789012");
                Modal.Answer(DialogResult.OK);
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            Assert.Contains("金額が入力範囲を超えています", Modal.LastMessage);
            Assert.Equal(nLines, F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15).Count);
        }
    }
}
