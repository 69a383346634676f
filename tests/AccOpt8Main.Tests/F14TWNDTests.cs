using System.Windows.Forms;
using AccOpt8BLL;
using Xunit;
using static AccOpt8Main.Tests.ScheduleForm;

namespace AccOpt8Main.Tests
{
    /// <summary>⑫ 土地の売上高等の内訳書, opened from the main dialog.</summary>
    [Collection("forms")]
    public class F14TWNDTests
    {
        [Fact]
        public void RowSavedIsThereWhenTheFormOpensAgain()
        {
            Open<F14TWND>(14, w =>
            {
                Input(w);
                Set(w, "Combo0", "土地");
                Set(w, "imText0", "所在地一");
                Set(w, "imMask0", "R.06/02");
                Set(w, "imText2", "売上先一");
                Set(w, "cTxtMoney", "30000000");
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            string[] line = null;
            Open<F14TWND>(14, w =>
            {
                line = FirstLine(w, 2);
                Close(w);
            });
            Assert.Equal(new[] { "土地", "所在地一", "R.06/02", "売上先一", "30,000,000" }, new[] { line[0], line[1], line[4], line[6], line[9] });
            Assert.Equal(1, ADX8Dlg.lstKUIT[14 - 1].KUIT_RecordNo);
        }

        [Fact]
        public void SaleMonthOutsideTheYearIsRefused()
        {
            int nLines = 0;
            Open<F14TWND>(14, w =>
            {
                nLines = F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count;
                Input(w);
                Set(w, "imText0", "所在地二");
                Set(w, "imMask0", "R.06/13");
                Modal.Answer(DialogResult.OK);
                Modal.Click(w, "btnF12Input");
                Close(w);
            });
            Assert.Contains("日付の入力が間違っています", Modal.LastMessage);
            Assert.Equal(nLines, F14T_BLL.GetData(ADX8Dlg.nKDATNo, 14).Count);
        }
    }
}
