using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using PelteTo;
using Xunit;

namespace PelteTo.Tests
{
    /// <summary>The preview driven as OPT8PRT drives it: rows added, bound, shown or printed.</summary>
    public class PrintPreviewTests : IDisposable
    {
        private readonly PrintPreview preview = new PrintPreview("C0A104P.rpt", String.Empty);
        private string called = String.Empty;

        public PrintPreviewTests()
        {
            this.preview.InitPreview(name => this.called += name + ";");
        }

        public void Dispose()
        {
            this.preview.Dispose();
        }

        private void AddDeposits(int count)
        {
            for (int i = 1; i <= count; i++)
            {
                this.preview.AddC0A104P(i.ToString(), "銀行" + i, "本店", "普通", "1234567", "10,000", "摘要", String.Empty);
            }
            this.preview.SetDataSource(1);
        }

        private CrystalReportViewer Viewer
        {
            get { return (CrystalReportViewer)this.preview.Controls[0]; }
        }

        private ToolStripItem Button(string toolTip)
        {
            return ((ToolStrip)this.Viewer.Controls[4]).Items.Cast<ToolStripItem>().First(item => item.ToolTipText == toolTip);
        }

        private void Show(int from, int to)
        {
            this.preview.Execute();
            this.preview.SetPageRange(from, to);
            this.preview.Show();
            this.Pump();
        }

        private void Click(string toolTip)
        {
            this.Button(toolTip).PerformClick();
            this.Pump();
        }

        private void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void RowsAddedGiveThePageCount()
        {
            // One text line a row: 200 rows fill three A4 pages and start a fourth.
            this.AddDeposits(200);
            Assert.Equal(4, this.preview.CountPage());
        }

        [Fact]
        public void PairedStatementPutsTwoRowsOnALine()
        {
            for (int i = 1; i <= 100; i++)
            {
                this.preview.AddC0AA24P(i.ToString(), String.Empty, "R02.04.01", "仮払金", "1,000");
            }
            // Rows 1-36 pair with 37-72 and rows 73-100 stand alone: 64 lines, one page. One row
            // a line would take two.
            this.preview.SetDataSource(12);
            Assert.Equal(1, this.preview.CountPage());
        }

        [Fact]
        public void PageButtonsMoveWithinTheRange()
        {
            this.AddDeposits(200);
            this.Show(1, this.preview.CountPage());
            Assert.Equal(1, this.Viewer.GetCurrentPageNumber());
            Assert.False(this.Button("Go to Previous Page").Enabled);

            this.Click("Go to Next Page");
            Assert.Equal(2, this.Viewer.GetCurrentPageNumber());
            this.Click("Go to Previous Page");
            Assert.Equal(1, this.Viewer.GetCurrentPageNumber());
            this.Click("Go to Last Page");
            Assert.Equal(4, this.Viewer.GetCurrentPageNumber());
            Assert.False(this.Button("Go to Next Page").Enabled);
            Assert.True(this.Button("Go to First Page").Enabled);
            this.Click("Go to First Page");
            Assert.Equal(1, this.Viewer.GetCurrentPageNumber());
            this.preview.Close();
        }

        [Fact]
        public void PreviewOfAPageRangeOpensAtItsStartAndStaysInside()
        {
            this.AddDeposits(200);
            this.Show(2, 3);
            Assert.Equal(2, this.Viewer.GetCurrentPageNumber());
            Assert.False(this.Button("Go to First Page").Enabled);
            this.Click("Go to Last Page");
            Assert.Equal(3, this.Viewer.GetCurrentPageNumber());
            this.Click("Go to Next Page");
            Assert.Equal(3, this.Viewer.GetCurrentPageNumber());
            this.preview.Close();
        }

        [Fact]
        public void PrintSavesEachPage()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PelteTo.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("REPORT_PRINT_DIR", folder);
            this.AddDeposits(200);
            PrinterSettings settings = new PrinterSettings();
            this.preview.PrintReport(settings, 3, 2);
            Assert.Equal(new[] { "C0A104P-1.png", "C0A104P-2.png", "C0A104P-3.png", "C0A104P-4.png" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));

            Directory.Delete(folder, true);
            settings.PrintRange = PrintRange.SomePages;
            settings.FromPage = 2;
            settings.ToPage = 2;
            this.preview.PrintReport(settings, 3, 2);
            Assert.Equal(new[] { "C0A104P-2.png" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExcelAndPrintButtonsCallTheHost()
        {
            this.AddDeposits(1);
            this.Show(1, 1);
            this.Click("Excel出力");
            this.Click("印刷");
            Assert.Equal("P020Dlg;P030Dlg;", this.called);
            this.preview.Close();
        }
    }
}
