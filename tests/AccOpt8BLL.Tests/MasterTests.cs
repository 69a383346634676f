using AccOpt8DAL;
using System.Data;
using System.Linq;
using Xunit;

namespace AccOpt8BLL.Tests
{
    /// <summary>Master data, queries built by the BLL, selection lists and the era conversion.</summary>
    [Collection("db")]
    public class MasterTests
    {
        private readonly int k;

        public MasterTests(DbFixture f)
        {
            k = f.KDATNo;
        }

        private void SeedDeposits()
        {
            F01T_BLL.DeleteData("F01T", k, 1);
            CBIT_BLL.DeleteComboData(k, 1);
            CBIT_BLL.UpdateComboData(k, 1, 1, "A銀行");
            CBIT_BLL.UpdateComboData(k, 1, 2, "B銀行");
            int line = 0;
            foreach (var (bank, kind, money, last) in new[] { ("B銀行", "普通預金", 300m, false), ("A銀行", "当座預金", 100m, false),
                ("A銀行", "普通預金", 200m, true), ("B銀行", "普通預金", 0m, false) })
            {
                line += 100;
                Assert.True(F01T_BLL.InsertData(new F01T { F01T_KDAT_No = k, F01T_KUIT_UtiwakeID = 1, F01T_LineNo = line, F01T_Bank = bank, F01T_Kind = kind, F01T_Money = money, F01T_LastIndex = last }));
            }
        }

        [Fact]
        public void MakeSqlReturnsSubtotalsInListOrder()
        {
            SeedDeposits();
            // Subtotal mode 3 of layout 1 groups by 種類 (a selection list): 普通預金 is list entry 1,
            // 当座預金 entry 2.
            string strFieldNo = TLMT_BLL.GetTLMTFieldNo(1, 3);
            Assert.Equal("3", strFieldNo);
            DataTable dt = UtiwakeData_DAL.GetUtiwakeDataMiniTotal(UchiwakeData_BLL.MakeSQL("F01T", 3, k, 1, 1, strFieldNo), k, 1);
            Assert.Equal("F01T_Kind", UchiwakeData_BLL.TitleFieldName[0]);
            Assert.Equal(new[] { "普通預金:500", "当座預金:100" }, dt.Rows.Cast<DataRow>().Select(r => r["F01T_Kind"] + ":" + r["MYTOTAL0"]));

            // Two list fields nest the joins in brackets: 金融機関名 then 種類.
            dt = UtiwakeData_DAL.GetUtiwakeDataMiniTotal(UchiwakeData_BLL.MakeSQL("F01T", 0, k, 1, 1, "1,3"), k, 1);
            Assert.Equal(new[] { "A銀行/普通預金:200", "A銀行/当座預金:100", "B銀行/普通預金:300" },
                dt.Rows.Cast<DataRow>().Select(r => r["F01T_Bank"] + "/" + r["F01T_Kind"] + ":" + r["MYTOTAL0"]));
            Assert.Equal(new[] { "期末現在高" }, IFMT_DAL.GetTitleByIFMT("", 1).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void MakeSqlGroupsByTextFieldsBeforeOrBetweenOthers()
        {
            SeedDeposits();
            // 口座番号 (text, empty here) before 種類 (a selection list), then 口座番号 and 摘要 (both text).
            DataTable dt = UtiwakeData_DAL.GetUtiwakeDataMiniTotal(UchiwakeData_BLL.MakeSQL("F01T", 0, k, 1, 1, "4,3"), k, 1);
            Assert.Equal(new[] { "普通預金:500", "当座預金:100" }, dt.Rows.Cast<DataRow>().Select(r => r["F01T_Kind"] + ":" + r["MYTOTAL0"]));
            dt = UtiwakeData_DAL.GetUtiwakeDataMiniTotal(UchiwakeData_BLL.MakeSQL("F01T", 0, k, 1, 1, "4,6"), k, 1);
            Assert.Equal(new[] { "600" }, dt.Rows.Cast<DataRow>().Select(r => r["MYTOTAL0"].ToString()));
        }

        [Fact]
        public void MakeSqlSortOrdersByListThenLastIndexThenMoney()
        {
            SeedDeposits();
            KUIT kuit = KUIT_BLL.GetAllKUITInfo(k)[0];
            kuit.KUIT_MoneySort = true;
            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(kuit, STMT_BLL.GetFieldNoBySortNo(1, 3));
            Assert.Equal(new[] { 300m, 0m, 200m, 100m }, F01T_BLL.GetDataBySort(strSQL).Select(r => r.F01T_Money));
            Assert.Equal(new[] { "金融機関名順", "支店名順", "種類順" }, STMT_BLL.GetAllSTMTInfo(1).Select(s => s.STMT_SortTitle));
        }

        [Fact]
        public void KuitGivesEverySchedulesTableAndFormInTheDataSetsFormat()
        {
            var lst = KUIT_BLL.GetAllKUITInfo(k);
            Assert.Equal(Enumerable.Range(1, 22), lst.Select(x => x.KUIT_UtiwakeID));
            Assert.Equal("F16T", KUIT_BLL.GetTableNameByUtiwakeID(k, 16));
            Assert.Equal(26, lst[2].KUIT_MaxLineCnt);
            // The open data set ends after 2024-03-01: layouts 2200+100n and form codes C0B.
            Assert.Equal(2600, lst[3].KUIT_EditID);
            Assert.Equal("C0B414P", lst[3].KUIT_JiveFormName);
            Assert.Equal(1, lst[0].KUIT_EditID);

            lst[15].KUIT_PrintTitle = "役員報酬";
            Assert.True(KUIT_BLL.UpdateKUIT(lst[15]));
            Assert.Equal("役員報酬", KUIT_BLL.GetAllKUITInfo(k)[15].KUIT_PrintTitle);
        }

        [Fact]
        public void IfmtGivesLayoutsListsAndPrintHeadings()
        {
            IFMT_BLL.GetN010ListHeaderInfo(2600);
            Assert.Equal(7, IFMT_BLL.lstIFMT.Count);
            Assert.Equal("登録番号（法人番号）", IFMT_BLL.lstIFMT[1].IFMT_Name);
            Assert.Equal(IFMT_BLL.GetComboIDByColumnIdx(4, 4), IFMT_BLL.GetComboIDByColumnIdx(2600, 5));
            Assert.Equal(new[] { 5, 6 }, UchiwakeData_BLL.GetListIndexMoney(5));
            Assert.Equal("444121", UchiwakeData_BLL.GetFieldInfo(1));
            Assert.Equal(new[] { "科目", "相手先名称（氏名）", "相手先所在地（住所）", "法人・代表者との関係", "期末現在高", "取引の内容" }, UchiwakeData_BLL.GetTitlePrint(4));
            // ⑯(1)/⑯(2) from R6.3.1: the headings in the order of the form and the CSV rows (登録番号 third).
            Assert.All(new[] { 4200, 4300 }, nEditID => Assert.Equal(new[] { "科目", "取引の内容", "登録番号（法人番号）", "相手先名称（氏名）", "相手先所在地（住所）", "金額" }, UchiwakeData_BLL.GetTitlePrint(nEditID)));
        }

        [Fact]
        public void ComboListsStartBlankAndEndWithAddNew()
        {
            var lst = CBIT_BLL.GetComboData(k, 23);
            Assert.Equal(new[] { "0:", "1:地代", "2:家賃", "3:＜新規追加＞" }, lst.Select(c => c.CBIT_ListNo + ":" + c.CBIT_ListName));
            Assert.True(CBIT_BLL.UpdateComboData(k, 23, 3, "駐車場"));
            Assert.Equal("3:駐車場", CBIT_BLL.GetComboData(k, 23).Select(c => c.CBIT_ListNo + ":" + c.CBIT_ListName).ElementAt(3));
            Assert.True(CBIT_BLL.DeleteComboData(k, 23));
            Assert.Equal(new[] { "0:", "1:＜新規追加＞" }, CBIT_BLL.GetComboData(k, 23).Select(c => c.CBIT_ListNo + ":" + c.CBIT_ListName));
        }

        [Theory]
        [InlineData(3, 20240331L, "R.06/03/31")]
        [InlineData(3, 19890107L, "S.64/01/07")]
        [InlineData(2, 20240331L, "2024/03/31")]
        [InlineData(5, 20190501L, "令和元年 5月 1日")]
        [InlineData(5, 20240305L, "令和 6年 3月 5日")]
        public void EraConversionFromWesternDates(int mode, long date, string expected)
        {
            string s = string.Empty;
            Assert.Equal(0, new OPT8ADX_DAL().GetADXComGengo(mode, ref date, ref s));
            Assert.Equal(expected, s);
        }

        [Theory]
        [InlineData("H.31/04/30", 20190430L)]
        [InlineData("r.01/05/01", 20190501L)]
        [InlineData("X.01/05/01", -1L)]
        public void EraConversionToWesternDates(string text, long expected)
        {
            long date = -1;
            long ret = new OPT8ADX_DAL().GetADXComGengo(1, ref date, ref text);
            Assert.Equal(expected, ret == 0 ? date : -1);
        }
    }
}
