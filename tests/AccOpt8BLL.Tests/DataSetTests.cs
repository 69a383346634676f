using AccOpt8DAL;
using System.Data;
using System.IO;
using Xunit;

namespace AccOpt8BLL.Tests
{
    /// <summary>Data sets created, selected, copied and deleted through OPT8DBIF_BLL.</summary>
    [Collection("db")]
    public class DataSetTests
    {
        private const string OtherGUID = "2d6f2b1c-4a55-4c3e-9a61-0b5f7e3c1a01";
        private readonly DbFixture f;

        public DataSetTests(DbFixture f)
        {
            this.f = f;
        }

        [Fact]
        public void DataSetIsAddedSelectedCopiedAndDeleted()
        {
            var db = f.DB;
            long use = 0, count = 0;
            try
            {
                // The host's other period: added with its heading from the host's data list.
                Assert.Equal(0, db.AddData(OtherGUID, 0, 1, ref use));
                long other = db.KDAT_No;
                Assert.Equal(-2, db.AddData(OtherGUID, 0, 1, ref use));
                Assert.Equal(0, db.AddTable(other));
                Assert.Equal(0, db.SelectData(OtherGUID, true, 0, "", 1, ref use));
                Assert.Equal(other, db.KDAT_No);
                Assert.Equal(20230331, db.KDAT_DATT_DatAtEnd);
                Assert.Equal("株式会社見本商事", db.KDAT_DATT_DatkaishaName);
                // It ends before 2024-03-01, so its schedules keep the earlier layouts.
                Assert.Equal(4, KUIT_BLL.GetAllKUITInfo((int)other)[3].KUIT_EditID);
                Assert.Equal(0, db.GetDataCount(ref count));
                Assert.Equal(2, count);

                // The host's list names both periods with their data numbers.
                ADXDATA[] list = new ADXDATA[0];
                Assert.Equal(2, f.ADX.ADX_DAL.ADXDATAFileOutPut(Path.Combine(Path.GetTempPath(), "SACCOPT8DT"), ref list));
                Assert.Equal(other, list[0].DatNo);
                Assert.Equal(f.KDATNo, list[1].DatNo);

                // A full copy brings the rows; a master copy only the schedules' settings.
                F22T_BLL.DeleteData("F22T", f.KDATNo, 22);
                Assert.True(F22T_BLL.InsertData(new F22T { F22T_KDAT_No = f.KDATNo, F22T_KUIT_UtiwakeID = 22, F22T_LineNo = 100, F22T_Item = "項目", F22T_Money = 10 }));
                Assert.Equal(0, db.copyTable(f.KDATNo, other));
                Assert.Equal("項目", F22T_BLL.GetData((int)other, 22)[0].F22T_Item);
                Assert.Equal(2600, KUIT_BLL.GetAllKUITInfo((int)other)[3].KUIT_EditID);
                Assert.True(F22T_BLL.DeleteData("F22T", (int)other, 22));
                Assert.Equal(0, db.masterCopyTable(f.KDATNo, other));

                DataTable dt = null;
                Assert.Equal(22, db.ExecuteDB("SELECT * FROM KUIT WHERE KUIT_KDAT_No = " + other + " ;", ref dt));
                Assert.Equal(-1, db.ExecuteDB("SELECT * FROM NOSUCH", ref dt));
                // The import's positional INSERT: Null, -1 for True, and a backslash kept as written.
                Assert.Equal(0, db.ExecuteDB("INSERT INTO F22T VALUES (" + other + ",22,100,-1,'C:\\x''s',Null,Null,Null) ;", ref dt));
                var imported = F22T_BLL.GetData((int)other, 22)[0];
                Assert.Equal("C:\\x's", imported.F22T_Item);
                Assert.True(imported.F22T_LastIndex);

                Assert.Equal(0, db.DeleteData(other, 2));
                Assert.Equal(0, KDAT_DAL.GetKDATInfoByKDATNo((int)other).Rows.Count);
                Assert.Equal(0, db.ExecuteDB("SELECT * FROM KUIT WHERE KUIT_KDAT_No = " + other + " ;", ref dt));
                Assert.Equal(-1, db.SelectData(OtherGUID, true, 0, "", 1, ref use));
            }
            finally
            {
                db.SelectData(f.ADX.DatDataIDStr, true, 0, "", 0, ref use);
            }
        }
    }
}
