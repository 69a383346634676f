using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑩-1 仮受金（前受金・預り金）の内訳書, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F11TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F11TWND>(11, w =>
            {
                Input(w);
                Set(w, "Combo0", "前受金");
                Set(w, "imText0", "預り先一");
                Set(w, "Combo1", "役員");
                Set(w, "cTxtMoney", "70000");
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            string[] line = null;
            Open<F11TWND>(11, w =>
            {
                line = FirstLine(w, 1);
                Close(w);
            });
            Assert.Equal(new[] { "前受金", "預り先一", "役員", "70,000" }, new[] { line[1], line[3], line[5], line[6] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[11 - 1].KUIT_RecordNo);
        }

        [Fact]
        public void RegistrationNumberWithAWrongCheckDigitIsRefused()
        {
            int nLines = 0;
            Open<F11TWND>(11, w =>
            {
                nLines = F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11).Count;
                Input(w);
                // T + 法人番号 7000012050002 is right; its check digit 7 made 8 is not.
                Set(w, "imText3", "T8000012050002");
                Set(w, "imText0", "預り先二");
                Modal.Answer(DialogResult.OK);
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            Assert.Contains("登録番号(法人番号)が正しくありません", Modal.LastMessage);
            Assert.Equal(nLines, F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11).Count);
        }
    }
}
