using AccOpt8DAL;
using System.Linq;
using Xunit;

namespace AccOpt8BLL.Tests
{
    /// <summary>Schedule rows through the FnnT BLLs and the real data layer.</summary>
    [Collection("db")]
    public class ScheduleTests
    {
        private readonly int k;

        public ScheduleTests(DbFixture f)
        {
            k = f.KDATNo;
        }

        [Fact]
        public void RowsAreWrittenReadInLineOrderUpdatedAndDeleted()
        {
            F03T_BLL.DeleteData("F03T", k, 3);
            Assert.True(F03T_BLL.InsertData(new F03T { F03T_KDAT_No = k, F03T_KUIT_UtiwakeID = 3, F03T_LineNo = 200, F03T_Name = "乙商店", F03T_Money = 500 }));
            Assert.True(F03T_BLL.InsertData(new F03T { F03T_KDAT_No = k, F03T_KUIT_UtiwakeID = 3, F03T_LineNo = 100, F03T_Name = "甲商店", F03T_Money = 1000, F03T_LastIndex = true }));
            // The same keys again are refused.
            Assert.False(F03T_BLL.InsertData(new F03T { F03T_KDAT_No = k, F03T_KUIT_UtiwakeID = 3, F03T_LineNo = 100 }));

            var rows = F03T_BLL.GetData(k, 3);
            Assert.Equal(new[] { 100, 200 }, rows.Select(r => r.F03T_LineNo));
            Assert.Equal("甲商店", rows[0].F03T_Name);
            Assert.True(rows[0].F03T_LastIndex);
            Assert.Equal(1000m, rows[0].F03T_Money);
            Assert.Equal(string.Empty, rows[0].F03T_Tekiyo);
            Assert.Equal(1, KUIT_BLL.GetAllKUITInfo(k)[2].KUIT_RecordNo);

            rows[1].F03T_Money = 700;
            rows[1].F03T_Tekiyo = "摘要";
            Assert.True(F03T_BLL.UpdateByLineNo(rows[1]));
            Assert.True(F03T_BLL.DeleteByLineNo(k, 3, 100));
            var left = F03T_BLL.GetDataByTableName(k, 3, "F03T").Single();
            Assert.Equal(700m, left.F03T_Money);
            Assert.Equal("摘要", left.F03T_Tekiyo);

            Assert.True(F03T_BLL.DeleteData("F03T", k, 3));
            Assert.Empty(F03T_BLL.GetData(k, 3));
            Assert.Equal(0, KUIT_BLL.GetAllKUITInfo(k)[2].KUIT_RecordNo);
        }

        [Fact]
        public void EntityOnlyMembersStayOutAndSubTablesKeepTheirKeys()
        {
            // F13T_Reason is only on the entity: the row is written and read without it.
            F13T_BLL.DeleteData("F13T", k, 13);
            Assert.True(F13T_BLL.InsertData(new F13T { F13T_KDAT_No = k, F13T_KUIT_UtiwakeID = 13, F13T_LineNo = 100, F13T_Reason = "運転資金", F13T_Rate = 1.25, F13T_Interst = 30 }));
            var f13 = F13T_BLL.GetData(k, 13).Single();
            Assert.Equal(1.25, f13.F13T_Rate);
            Assert.Equal(30m, f13.F13T_Interst);
            Assert.Equal(0m, f13.F13T_Money);

            // F81T: inserted, then updated, and read in Kubun then LineNo order; each save reports success.
            Assert.True(F81T_BLL.UpdateF81T(new F81T { F81T_KDAT_No = k, F81T_KUIT_UtiwakeID = 10, F81T_Kubun = 2, F81T_LineNo = 1, F81T_Money = 5 }, false));
            Assert.True(F81T_BLL.UpdateF81T(new F81T { F81T_KDAT_No = k, F81T_KUIT_UtiwakeID = 10, F81T_Kubun = 1, F81T_LineNo = 2, F81T_Money = 7 }, false));
            Assert.True(F81T_BLL.UpdateF81T(new F81T { F81T_KDAT_No = k, F81T_KUIT_UtiwakeID = 10, F81T_Kubun = 1, F81T_LineNo = 2, F81T_Money = 9, F81T_Date = 20240520 }, true));
            var f81 = F81T_BLL.GetData(k, 10);
            Assert.Equal(new[] { "1/2:9:20240520", "2/1:5:0" }, f81.Select(r => r.F81T_Kubun + "/" + r.F81T_LineNo + ":" + r.F81T_Money + ":" + r.F81T_Date));

            // F82T: the new data set got Kubun 1-4 for schedule 16, which are then updated.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, F82T_BLL.GetData(k, 16).Select(r => r.F82T_Kubun));
            Assert.True(F82T_BLL.UpdateF82T(new F82T { F82T_KDAT_No = k, F82T_KUIT_UtiwakeID = 16, F82T_Kubun = 2, F82T_Total = 100, F82T_TotalIn = 40 }, true));
            var f82 = F82T_BLL.GetData(k, 16)[1];
            Assert.Equal(100m, f82.F82T_Total);
            Assert.Equal(40m, f82.F82T_TotalIn);
        }

        [Fact]
        public void FieldsAreFoundByLayoutNumberInEitherForm()
        {
            var row = new F04T { F04T_Kind = "仮払金", F04T_Number = "T1234", F04T_Name = "甲", F04T_Money = 5 };
            Assert.Equal("甲", row.GetValueByIFMTNo<string>(2));
            Assert.Equal("T1234", row.GetValueByIFMTNo<string>(2, true));
            Assert.Equal(5m, row.GetValueByIFMTNo<decimal>(5));
            Assert.Equal(5m, row.GetValueByIFMTNo<decimal>(6, true));

            // The open data set ends after 2024-03-01, so the list follows layout 2600 and lines up
            // with CheckNullData's field types; a row with nothing in it counts as empty.
            Assert.Equal(new[] { "仮払金", "T1234", "甲", "", "", "5", "" }, row.GetListData());
            Assert.True(UchiwakeData_BLL.CheckNullData(2600, row.GetListData()));
            Assert.False(UchiwakeData_BLL.CheckNullData(2600, new F04T { F04T_Kind = "", F04T_Number = "", F04T_Name = "", F04T_Address = "", F04T_Relate = "", F04T_Deal = "" }.GetListData()));
        }
    }
}
