using System.Windows.Forms;
using Common.Calculator;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// The pieces every schedule form shares, driven as the forms drive them.
    /// </summary>
    public class SharedPiecesTests
    {
        [Fact]
        public void CalculatorStartsFromTheFieldAndReturnsTheResult()
        {
            // As F01TWND's OpenCalculator: the field's value goes in, OK brings the result back.
            CalcForm frmCalc = new CalcForm { strCalcInput = "1200", bCheckInput = true };
            Modal.When<CalcForm>(f =>
            {
                // 1200 + 34 × 2 is worked from left to right: 2468; "." then "5" adds a fraction.
                foreach (string key in new[] { "＋", "3", "4", "×", "2", "＋", ".", "5" })
                {
                    Modal.Click(f, key);
                }
                Modal.Click(f, "btnOk");
            });
            Assert.Equal(DialogResult.OK, frmCalc.ShowDialog());
            Assert.Equal("2468.5", frmCalc.strCalcResult);
        }

        [Fact]
        public void InsertPositionIsReturnedAsTheFormsReadIt()
        {
            N014Dlg dlgN014 = new N014Dlg();
            Modal.When<N014Dlg>(f =>
            {
                Modal.Find<RadioButton>(f, "rdbPos_1").Checked = true;
                Modal.Click(f, "CmdButton_0");
            });
            dlgN014.ShowDialog();
            Assert.Equal((int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT, dlgN014.nDialogResult);

            // Cancel leaves a value that is neither before (0) nor after (1), so nothing is pasted.
            dlgN014 = new N014Dlg();
            Modal.When<N014Dlg>(f => Modal.Click(f, "CmdButton_1"));
            dlgN014.ShowDialog();
            Assert.Equal(-1, dlgN014.nDialogResult);
        }
    }
}
