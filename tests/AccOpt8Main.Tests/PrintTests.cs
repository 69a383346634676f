using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ADXControl;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// A data set of the tests' own (database accopt8_prttest, made by OPT8DBIF_BLL.InitDB from the
    /// shipped schema and master data), opened into the main dialog's statics as ADX8Dlg opens it.
    /// </summary>
    public class PrintFixture
    {
        public PrintFixture()
        {
            ADX8Dlg.DB = new OPT8DBIF_BLL();
            OPT8ADX_BLL adx = MainDialog.MakeDatabase("accopt8_prttest", ADX8Dlg.DB);
            long use = 0;
            Assert.Equal(0, ADX8Dlg.DB.AddData(adx.DatDataIDStr, 0, 0, ref use));
            ADX8Dlg.nKDATNo = (int)ADX8Dlg.DB.KDAT_No;
            Assert.Equal(0, ADX8Dlg.DB.AddTable(ADX8Dlg.nKDATNo));
            ADX8Dlg.lstKUIT = KUIT_BLL.GetAllKUITInfo(ADX8Dlg.nKDATNo);
            ADX8Dlg.strKAISHANAME = adx.DatkaishaName;
            ADX8Dlg.printDialog = new PrintDialog();
            Common.SetPrintInf();
        }
    }

    /// <summary>
    /// Preview, print and CSV output of the schedules, and the options OPT8PRT applies to their rows.
    /// </summary>
    public class PrintTests : IClassFixture<PrintFixture>
    {
        private const string SAME = "同 上";
        private const string DITTO = "   〃   ";

        public PrintTests(PrintFixture fixture)
        {
            ADX8Dlg.nUtiwakeID = 1;
            foreach (KUIT kuit in ADX8Dlg.lstKUIT)
            {
                kuit.KUIT_Print = false;
                kuit.KUIT_MiniTotalOPT = false;
                kuit.KUIT_CrlfOPT = 0;
                kuit.KUIT_ZeroLineOPT = 1;
                kuit.KUIT_SameLineOPT = 0;
            }
        }

        private static F01T Deposit(int nLineNo, string strBank, string strBranch, decimal dMoney)
        {
            return new F01T
            {
                F01T_KDAT_No = ADX8Dlg.nKDATNo, F01T_KUIT_UtiwakeID = 1, F01T_LineNo = nLineNo, F01T_Bank = strBank,
                F01T_Branch = strBranch, F01T_Kind = "普通預金", F01T_Number = "123", F01T_Money = dMoney, F01T_Tekiyo = string.Empty
            };
        }

        /// <summary>The rows of one report list of the preview (each row's fields as text).</summary>
        private static List<string[]> PreviewRows(OPT8PRT opt8Prt, string strList)
        {
            object preview = typeof(OPT8PRT).GetField("prtPreview", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(opt8Prt);
            IEnumerable rows = (IEnumerable)preview.GetType().GetField(strList, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
            return rows.Cast<object>().Select(row => row.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .OrderBy(f => f.MetadataToken).Select(f => (string)f.GetValue(row)).ToArray()).ToList();
        }

        /// <summary>Schedule 1 printed alone from these rows, as N060Dlg does (rows: LineNo, Bank, Branch, Kind, Number, Money, …).</summary>
        private static List<string[]> PreviewDeposits(params F01T[] rows)
        {
            N060Dlg dlg = new N060Dlg();
            dlg.opt8Prt.SetF01TData(rows.ToList());
            dlg.opt8Prt.ShowPreview(false, false, true);
            return PreviewRows(dlg.opt8Prt, "lstC0A104P");
        }

        [Fact]
        public void PreviewShowsTheSelectedSchedulesRowsFromTheDatabase()
        {
            F01T_BLL.DeleteData("F01T", ADX8Dlg.nKDATNo, 1);
            F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, 3);
            F01T_BLL.InsertData(Deposit(100, "東銀行", "本店", 1000));
            for (int i = 1; i <= 80; i++)
            {
                F03T_BLL.InsertData(new F03T { F03T_KDAT_No = ADX8Dlg.nKDATNo, F03T_KUIT_UtiwakeID = 3, F03T_LineNo = i * 100, F03T_Kind = "売掛金", F03T_Name = "得意先" + i, F03T_Money = i });
            }
            ADX8Dlg.lstKUIT[0].KUIT_Print = ADX8Dlg.lstKUIT[2].KUIT_Print = true;

            // As tab 2's preview (F7): one report for every schedule marked to print.
            OPT8PRT opt8Prt = new OPT8PRT();
            opt8Prt.SetUtiwake(99);
            opt8Prt.ModifyAllReport(1, 27);
            Assert.Equal("東銀行", PreviewRows(opt8Prt, "lstC0A104P").Single()[1]);
            List<string[]> receivables = PreviewRows(opt8Prt, "lstC0A304P");
            Assert.Equal(80, receivables.Count);
            Assert.Equal(new[] { "100", "得意先1" }, new[] { receivables[0][0], receivables[0][5] });
            Assert.Empty(PreviewRows(opt8Prt, "lstC0A204P"));
            // Each schedule starts a page and fills at most its KUIT_MaxLineCnt rows a page.
            int nLines = ADX8Dlg.lstKUIT[2].KUIT_MaxLineCnt;
            Assert.Equal(1 + (receivables.Count + nLines - 1) / nLines, opt8Prt.MaxPage());
            ADX8Dlg.printDialog.PrinterSettings.FromPage = ADX8Dlg.printDialog.PrinterSettings.ToPage = 1;
            int nPages = opt8Prt.MaxPage();
            Modal.When<PelteTo.PrintPreview>(f => f.Close());
            opt8Prt.ShowPreview();
            Assert.Equal(nPages, ADX8Dlg.objPrtOption.MaxPage);
            Assert.Equal(nPages, opt8Prt.nEndPage);
        }

        [Fact]
        public void PrintProducesThePreviewsPages()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "prttest" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("REPORT_PRINT_DIR", strFolder);
            N060Dlg dlg = new N060Dlg();
            dlg.opt8Prt.SetF01TData(Enumerable.Range(1, 150).Select(i => Deposit(i * 100, "銀行" + i, "本店", i)).ToList());
            dlg.opt8Prt.ShowPreview(false, false, true);
            int nPages = dlg.opt8Prt.MaxPage();

            // No printer here: the pages are printed as pictures.
            dlg.opt8Prt.PrintReport(new PrinterSettings(), false);
            Assert.True(nPages > 1);
            Assert.Equal(nPages, Directory.GetFiles(strFolder, "*.png").Length);
            Directory.Delete(strFolder, true);
        }

        /// <summary>OPT8PRT as tab 2's EXCEL出力 (F11) hands it to P020Dlg, for ① alone.</summary>
        private static OPT8PRT DepositsForExcel()
        {
            OPT8PRT opt8Prt = new OPT8PRT();
            opt8Prt.SetUtiwake(99);
            opt8Prt.AddUtiwake(1);
            opt8Prt.AddEditID(1);
            opt8Prt.SetType(OPT8PRT.ETypePrint.ETypeExcel);
            return opt8Prt;
        }

        [Fact]
        public void CsvOutputWritesTheRowsWithTheChosenDelimiterAndQuote()
        {
            F01T_BLL.DeleteData("F01T", ADX8Dlg.nKDATNo, 1);
            F01T_BLL.InsertData(Deposit(100, "東銀行", "本店", 1234567));
            F01T_BLL.InsertData(Deposit(200, "西銀行", "駅前支店", 0));
            string strFile = Path.Combine(Path.GetTempPath(), "prttest" + Guid.NewGuid().ToString("N") + ".chr");

            // As tab 2's EXCEL出力 (F11): P020Dlg, 文字区切値, with the characters chosen in P021Dlg.
            OPT8PRT opt8Prt = DepositsForExcel();
            Modal.When<P020Dlg>(d =>
            {
                Modal.Find<ComboBox>(d, "cmbForm").SelectedIndex = 3;
                Modal.Find<TextBox>(d, "txtFilePath").Text = strFile;
                Modal.When<P021Dlg>(p =>
                {
                    Modal.Find<TextBox>(p, "txtKugiri").Text = ";";
                    Modal.Find<TextBox>(p, "txtKakomi").Text = "'";
                    Modal.Answer(DialogResult.OK);
                    Modal.Click(p, "CmdButton_0");
                });
                Modal.Click(d, "CmdButton_0");
            });
            new P020Dlg(opt8Prt).ShowDialog();

            string[] lines = File.ReadAllLines(strFile, Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal(new[]
            {
                "'預貯金等の内訳書'",
                "'金融機関名';'支店名';'種類';'口座番号';'期末現在高';'摘要'",
                "'東銀行';'本店';'普通預金';'123';'1234567';''",
                "'西銀行';'駅前支店';'普通預金';'123';'0';''",
                "'計';'';'';'';'1234567';''",
            }, lines);
            File.Delete(strFile);
        }

        [Fact]
        public void CsvOutputWritesQuantitiesWithoutThousandsSeparators()
        {
            F06T_BLL.DeleteData("F06T", ADX8Dlg.nKDATNo, 6);
            F06T_BLL.InsertData(new F06T { F06T_KDAT_No = ADX8Dlg.nKDATNo, F06T_KUIT_UtiwakeID = 6, F06T_LineNo = 100, F06T_Kind = "商品", F06T_Item = "部品A", F06T_Volume = 1500, F06T_Price = 2000, F06T_Money = 3000000, F06T_Tekiyo = string.Empty });
            string strFile = Path.Combine(Path.GetTempPath(), "prttest" + Guid.NewGuid().ToString("N") + ".csv");

            // As tab 2's EXCEL出力 (F11) for ⑤: P020Dlg, カンマ区切値(CSV).
            OPT8PRT opt8Prt = new OPT8PRT();
            opt8Prt.SetUtiwake(99);
            opt8Prt.AddUtiwake(6);
            opt8Prt.AddEditID(6);
            opt8Prt.SetType(OPT8PRT.ETypePrint.ETypeExcel);
            Modal.When<P020Dlg>(d =>
            {
                Modal.Find<ComboBox>(d, "cmbForm").SelectedIndex = 1;
                Modal.Find<TextBox>(d, "txtFilePath").Text = strFile;
                Modal.Answer(DialogResult.OK);
                Modal.Click(d, "CmdButton_0");
            });
            new P020Dlg(opt8Prt).ShowDialog();

            string[] lines = File.ReadAllLines(strFile, Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal(new[]
            {
                "\"棚卸資産の内訳書\"",
                "\"科目\",\"品目\",\"数量\",\"単価\",\"期末現在高\",\"摘要\"",
                "\"商品\",\"部品A\",\"1500.00\",\"2000.00\",\"3000000\",\"\"",
                "\"計\",\"\",\"\",\"\",\"3000000\",\"\"",
            }, lines);
            File.Delete(strFile);
        }

        [Fact]
        public void FileNamedWithoutItsExtensionIsNotOverwrittenUnasked()
        {
            // The path is typed without ".csv", which P020Dlg adds; a file of that name is there.
            string strFile = Path.Combine(Path.GetTempPath(), "prttest" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(strFile + ".csv", "kept");
            OPT8PRT opt8Prt = DepositsForExcel();
            Modal.When<P020Dlg>(d =>
            {
                Modal.Find<ComboBox>(d, "cmbForm").SelectedIndex = 1;
                Modal.Find<TextBox>(d, "txtFilePath").Text = strFile;
                using (Modal.Answer(DialogResult.No))
                {
                    Modal.Click(d, "CmdButton_0");
                }
                Modal.Click(d, "CmdButton_1");
            });
            new P020Dlg(opt8Prt).ShowDialog();

            Assert.Contains("このﾌｧｲﾙはすでに存在します", Modal.LastMessage);
            Assert.Equal("kept", File.ReadAllText(strFile + ".csv"));
            File.Delete(strFile + ".csv");
        }

        [Fact]
        public void ExcelFormatEndsWithTheNotInstalledMessage()
        {
            // As tab 2's EXCEL出力 (F11): P020Dlg, EXCEL形式, with no Excel registered here.
            OPT8PRT opt8Prt = DepositsForExcel();
            Modal.When<P020Dlg>(d =>
            {
                Modal.Find<ComboBox>(d, "cmbForm").SelectedIndex = 0;
                Modal.Find<TextBox>(d, "txtFilePath").Text = Path.Combine(Path.GetTempPath(), "prttest" + Guid.NewGuid().ToString("N") + ".xls");
                Modal.Answer(DialogResult.OK);
                Modal.Click(d, "CmdButton_0");
            });
            new P020Dlg(opt8Prt).ShowDialog();

            Assert.Contains("EXCELがインストールされていない", Modal.LastMessage);
        }

        [Fact]
        public void RepeatedNamesBecomeSameMarksButNotAfterASubtotal()
        {
            F01T[] rows = { Deposit(100, "東銀行", "本店", 10), Deposit(200, "東銀行", "本店", 20), Deposit(300, "東銀行", "支店", 30), Deposit(400, "西銀行", "支店", 40) };
            Assert.Equal(new[] { "東銀行", "東銀行", "東銀行", "西銀行" }, PreviewDeposits(rows).Select(r => r[1]));

            ADX8Dlg.lstKUIT[0].KUIT_SameLineOPT = 1;
            List<string[]> preview = PreviewDeposits(rows);
            Assert.Equal(new[] { "東銀行", SAME, SAME, "西銀行" }, preview.Select(r => r[1]));
            Assert.Equal(new[] { "本店", SAME, "支店", SAME }, preview.Select(r => r[2]));

            // Subtotals by bank (the schedule's default unit) with a blank line after each: the row
            // after them starts afresh, so its branch is written out again.
            ADX8Dlg.lstKUIT[0].KUIT_SameLineOPT = 2;
            ADX8Dlg.lstKUIT[0].KUIT_MiniTotalOPT = true;
            ADX8Dlg.lstKUIT[0].KUIT_CrlfOPT = 1;
            preview = PreviewDeposits(rows);
            Assert.Equal(new[] { "東銀行", DITTO, DITTO, "小  計", string.Empty, "西銀行", "小  計" }, preview.Select(r => r[1]));
            Assert.Equal(new[] { "本店", DITTO, "支店", string.Empty, string.Empty, "支店", string.Empty }, preview.Select(r => r[2]));
            Assert.Equal(new[] { "10", "20", "30", "60", string.Empty, "40", "40" }, preview.Select(r => r[5]));
        }

        [Fact]
        public void ZeroLinesAreLeftOutPrintedOrBlank()
        {
            F01T[] rows = { Deposit(100, "東銀行", "本店", 10), Deposit(200, "西銀行", "本店", 0) };
            ADX8Dlg.lstKUIT[0].KUIT_ZeroLineOPT = 0;
            Assert.Equal(new[] { "東銀行" }, PreviewDeposits(rows).Select(r => r[1]));
            ADX8Dlg.lstKUIT[0].KUIT_ZeroLineOPT = 1;
            Assert.Equal(new[] { "10", "0" }, PreviewDeposits(rows).Select(r => r[5]));
            ADX8Dlg.lstKUIT[0].KUIT_ZeroLineOPT = 2;
            Assert.Equal(new[] { "10", string.Empty }, PreviewDeposits(rows).Select(r => r[5]));

            // A subtotal of nothing but zero rows is left out too.
            ADX8Dlg.lstKUIT[0].KUIT_ZeroLineOPT = 0;
            ADX8Dlg.lstKUIT[0].KUIT_MiniTotalOPT = true;
            Assert.Equal(new[] { "東銀行", "小  計" }, PreviewDeposits(Deposit(100, "北銀行", "本店", 0), Deposit(200, "東銀行", "本店", 5)).Select(r => r[1]));
        }
    }
}
