using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑪ 借入金及び支払利子の内訳書, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F13TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F13TWND>(13, w =>
            {
                Input(w);
                Set(w, "Combo0", "長期借入金");
                Set(w, "imText0", "借入先一");
                Set(w, "cTxtMoney", "1000000");
                Set(w, "cTxtInterest", "25000");
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            string[] line = null;
            Open<F13TWND>(13, w =>
            {
                line = FirstLine(w, 2);
                Close(w);
            });
            Assert.Equal(new[] { "長期借入金", "借入先一", "1,000,000", "25,000" }, new[] { line[1], line[2], line[6], line[8] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[13 - 1].KUIT_RecordNo);
        }

        [Fact]
        public void InterestOfMoreThanElevenDigitsIsRefusedAndCleared()
        {
            int nLines = 0;
            Open<F13TWND>(13, w =>
            {
                nLines = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count;
                Input(w);
                Set(w, "imText0", "借入先二");
                Set(w, "cTxtInterest", "123456789012");
                Modal.Answer(DialogResult.OK);
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            Assert.Contains("金額が入力範囲を超えています", Modal.LastMessage);
            Assert.Equal(nLines, F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13).Count);
        }
    }
}
