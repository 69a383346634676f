using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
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

        [Fact]
        public void SpannedCellIsDrawnAcrossTheColumnsItCovers()
        {
            // As the two-line forms fill their grids: a text cell of a DataGridViewTextBoxColumnEx
            // gets ColumnSpan 2 and its text runs on into the next column.
            using (Form form = new Form { ClientSize = new Size(260, 60) })
            using (DataGridView grd = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, ColumnHeadersVisible = false, AllowUserToAddRows = false })
            {
                for (int i = 0; i < 3; i++)
                {
                    grd.Columns.Add(new DataGridViewTextBoxColumnEx { Width = 60 });
                }
                form.Controls.Add(grd);
                form.Show();
                grd.Rows.Add();
                grd.CurrentCell = null;
                DataGridViewTextBoxCellEx objC1 = (DataGridViewTextBoxCellEx)grd.Rows[0].Cells[0];
                objC1.Value = "WWWWWWWWWWWWWWWWWWWWWWWW";
                Assert.Equal(0, InkInColumn(grd, 1));

                objC1.ColumnSpan = 2;
                Assert.Same(objC1, ((DataGridViewTextBoxCellEx)grd.Rows[0].Cells[1]).OwnerCell);
                Assert.Null(((DataGridViewTextBoxCellEx)grd.Rows[0].Cells[2]).OwnerCell);
                Assert.True(InkInColumn(grd, 1) > 0);
                Assert.Equal(0, InkInColumn(grd, 2));

                // Back to one column: the covered cell is its own again.
                objC1.ColumnSpan = 1;
                Assert.Null(((DataGridViewTextBoxCellEx)grd.Rows[0].Cells[1]).OwnerCell);
                Assert.Equal(0, InkInColumn(grd, 1));
            }
        }

        /// <summary>Dark pixels inside column nCol of row 0 (away from the grid lines).</summary>
        private static int InkInColumn(DataGridView grd, int nCol)
        {
            using (Bitmap bmp = new Bitmap(grd.Width, grd.Height))
            {
                grd.DrawToBitmap(bmp, new Rectangle(Point.Empty, grd.Size));
                Rectangle rect = grd.GetCellDisplayRectangle(nCol, 0, false);
                int nInk = 0;
                for (int x = rect.Left + 3; x < rect.Right - 3; x++)
                {
                    for (int y = rect.Top + 3; y < rect.Bottom - 3; y++)
                    {
                        nInk += bmp.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
                    }
                }
                return nInk;
            }
        }
    }
}
