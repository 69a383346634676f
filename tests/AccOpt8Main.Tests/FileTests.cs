using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8Main.ADXFile;
using AccOpt8Main.OBDELIXFile;
using Xunit;

namespace AccOpt8Main.Tests
{
    /// <summary>
    /// A database of these tests' own (accopt8_filetest), made afresh from the shipped schema and
    /// master data, with the host stand-in's settings (ADXHost.ini beside the tests) and a work
    /// folder of their own for the temporary files.
    /// </summary>
    public class FileFixture
    {
        public readonly OPT8ADX_BLL ADX;
        public readonly OPT8ENV_BLL ENV = new OPT8ENV_BLL();
        public readonly OPT8DBIF_BLL DB = new OPT8DBIF_BLL();

        public FileFixture()
        {
            ADX = MainDialog.MakeDatabase("accopt8_filetest", DB);
            ENV.PRGNAME = "勘定科目内訳書";
            ENV.PRGWORKDIR = Path.Combine(Path.GetTempPath(), "accopt8_filetest") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(ENV.PRGWORKDIR);
        }
    }

    /// <summary>
    /// Copy, delete, export and import of data sets, through OPT8FILE.FormShow and its dialogs as
    /// the main dialog's tab 3 and N090Dlg's branches open them, on MariaDB.
    /// </summary>
    public class FileTests : IClassFixture<FileFixture>, IDisposable
    {
        /// <summary>The host's two periods: 11 ends before 2024-03-01, 12 (the open one) after.</summary>
        private const string G11 = "2d6f2b1c-4a55-4c3e-9a61-0b5f7e3c1a01", G12 = "2d6f2b1c-4a55-4c3e-9a61-0b5f7e3c1a02";
        private readonly FileFixture f;
        private readonly OPT8FILE file = new OPT8FILE();
        private readonly string strPath;
        private readonly Timer timer = new Timer { Interval = 50 };

        public FileTests(FileFixture f)
        {
            this.f = f;
            strPath = Path.Combine(Path.GetTempPath(), "accopt8_filetest.exp");
            File.Delete(strPath);
            // No data set registered yet
            DataTable dt = null;
            f.DB.ExecuteDB("SELECT KDAT_No FROM KDAT ;", ref dt);
            foreach (DataRow row in dt.Rows)
            {
                Assert.Equal(0, f.DB.DeleteData(Convert.ToInt64(row[0]), 2));
            }
            file.ProcStatus(0);
        }

        [Fact]
        public void ExportedDataImportsIntoAFreshDataSetWithTheSameRows()
        {
            long nFrom = NewData(G12);
            string strRows = Rows(nFrom);
            List<string> texts = Answer();
            Modal.When<F030Dlg>(d =>
            {
                Modal.Find<TextBox>(d, "txtFileName").Text = strPath;
                Modal.Click(d, "CmdButton_0");
            });
            Assert.Equal(0, file.FormShow((int)OPT8FILE.FuncNO.F_fileexport, f.ADX, f.ENV, f.DB));
            Assert.Equal(new[] { Common.MSG_EXPORT_DATA_SUCCESS }, texts);

            // The data set goes; the host's open data set is made again from the file, as N090Dlg's import does.
            Assert.Equal(0, f.DB.DeleteData(nFrom, 2));
            f.DB.KDAT_No = 0;
            f.DB.KDAT_DATT_ID = G12;
            file.ProcStatus(2);
            Modal.When<F040Dlg>(d =>
            {
                Modal.Find<TextBox>(d, "txtFileName").Text = strPath;
                Modal.Click(d, "CmdButton_0");
            });
            Assert.Equal(0, file.FormShow((int)OPT8FILE.FuncNO.F_fileimport, f.ADX, f.ENV, f.DB));
            Assert.NotEqual(0, f.DB.KDAT_No);
            Assert.Equal(strRows, Rows(f.DB.KDAT_No));
            Assert.Equal(Common.MSG_DATA_IMPORT_SUCCESSFULLY, texts.Last());
        }

        [Fact]
        public void ImportOfAFileThatIsNotAnExportIsRefused()
        {
            long nKdat = NewData(G12);
            string strRows = Rows(nKdat);
            File.WriteAllText(strPath, "F01T\t4\t1\t1\t100\r\n");
            List<string> texts = Answer();
            Modal.When<F040Dlg>(d =>
            {
                Modal.Find<TextBox>(d, "txtFileName").Text = strPath;
                Modal.Click(d, "CmdButton_0");
                Modal.Click(d, "CmdButton_1");
            });
            file.FormShow((int)OPT8FILE.FuncNO.F_fileimport, f.ADX, f.ENV, f.DB);
            Assert.Equal(new[] { Common.MSG_NOT_FILE_IMPORT }, texts);
            Assert.Equal(strRows, Rows(nKdat));
        }

        [Fact]
        public void CopyOfThePreviousYearMakesTheNewDataSetWithItsRowsAndSchedules()
        {
            long nFrom = NewData(G11);
            // The host's open period is not registered: N090Dlg's previous-year branch copies into it.
            f.DB.KDAT_No = 0;
            f.DB.KDAT_DATT_ID = G12;
            file.ProcStatus(2);
            Answer();
            Modal.When<F010Dlg>(d =>
            {
                TreeView tv = Modal.Find<TreeView>(d, "trvData");
                tv.SelectedNode = file.FindNodeChild(tv, OPT8FILE.NODEKEY_DATA + nFrom);
                Modal.Click(d, "CmdButton_0");
            });
            Assert.Equal(0, file.FormShow((int)OPT8FILE.FuncNO.F_filecopy, f.ADX, f.ENV, f.DB));
            long nTo = f.DB.KDAT_No;
            Assert.NotEqual(nFrom, nTo);
            Assert.Equal(Rows(nFrom), Rows(nTo));
            // The copy takes the layouts of its own period (ending after 2024-03-01).
            Assert.Equal(4, KUIT_BLL.GetAllKUITInfo((int)nFrom)[3].KUIT_EditID);
            Assert.Equal(2600, KUIT_BLL.GetAllKUITInfo((int)nTo)[3].KUIT_EditID);
        }

        [Fact]
        public void DeleteRemovesTheChosenDataSetOnly()
        {
            long nOther = NewData(G11);
            long nKdat = NewData(G12);
            string strRows = Rows(nKdat);
            List<string> texts = Answer(DialogResult.Yes);
            Modal.When<F020Dlg>(d =>
            {
                TreeView tv = Modal.Find<TreeView>(d, "trvData");
                tv.SelectedNode = file.FindNodeChild(tv, OPT8FILE.NODEKEY_DATA + nOther);
                Modal.Click(d, "CmdButton_0");
            });
            Assert.Equal(0, file.FormShow((int)OPT8FILE.FuncNO.F_filedelete, f.ADX, f.ENV, f.DB));
            Assert.Equal(2, texts.Count);
            Assert.Null(KDAT_BLL.DetailKDAT((int)nOther));
            Assert.Equal("", Rows(nOther));
            Assert.Equal(nKdat, f.DB.KDAT_No);
            Assert.Equal(strRows, Rows(nKdat));
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>Registers the host's data set with its schedules, a renamed title and rows (one with a quote).</summary>
        private long NewData(string strGUID)
        {
            long use = 0;
            DataTable dt = null;
            Assert.Equal(0, f.DB.AddData(strGUID, 0, 0, ref use));
            long nKdat = f.DB.KDAT_No;
            Assert.Equal(0, f.DB.AddTable(nKdat));
            Assert.Equal(0, f.DB.ExecuteDB("UPDATE KUIT SET KUIT_UtiwakeName = '預金（見本）' WHERE KUIT_UtiwakeID = 1 AND KUIT_KDAT_No = " + nKdat + " ;", ref dt));
            Assert.Equal(0, f.DB.ExecuteDB("INSERT INTO F01T VALUES (" + nKdat + ",1,100,0,'見本銀行','本店','普通','1234567',1500000,'O''Neil'),("
                + nKdat + ",1,200,-1,Null,Null,Null,Null,Null,Null) ;", ref dt));
            return nKdat;
        }

        /// <summary>The data set's rows and schedule titles as text, without its number.</summary>
        private string Rows(long nKdat)
        {
            DataTable dt = null;
            f.DB.ExecuteDB("SELECT * FROM F01T WHERE F01T_KDAT_No = " + nKdat + " ORDER BY F01T_LineNo ;", ref dt);
            DataTable dtKUIT = null;
            f.DB.ExecuteDB("SELECT KUIT_UtiwakeID, KUIT_UtiwakeName FROM KUIT WHERE KUIT_KDAT_No = " + nKdat + " ORDER BY 1 ;", ref dtKUIT);
            return string.Join("\n", dt.Rows.Cast<DataRow>().Concat(dtKUIT.Rows.Cast<DataRow>())
                .Select(r => string.Join("\t", r.ItemArray.Skip(r.Table == dt ? 1 : 0))));
        }

        /// <summary>
        /// Answers each message box that opens from now on with the next of results (then OK) and
        /// collects their messages.
        /// </summary>
        private List<string> Answer(params DialogResult[] results)
        {
            var texts = new List<string>();
            var answers = new Queue<DialogResult>(results);
            var seen = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.Visible && b.GetType().Name == "MessageBoxForm" && seen.Add(b)).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
            };
            timer.Start();
            return texts;
        }
    }
}
