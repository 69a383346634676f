using MySqlConnector;
using Xunit;

namespace AccOpt8BLL.Tests
{
    /// <summary>
    /// A database of the tests' own (accopt8_test), made afresh by OPT8DBIF_BLL.InitDB from the
    /// shipped schema and master data, with the host stand-in's open data set added to it. The
    /// connection comes from the stand-in's settings file beside the tests (ADXHost.ini).
    /// </summary>
    public class DbFixture
    {
        public const string TestDB = "accopt8_test";
        public readonly OPT8ADX_BLL ADX = new OPT8ADX_BLL();
        public readonly OPT8DBIF_BLL DB = new OPT8DBIF_BLL();
        public readonly int KDATNo;

        public DbFixture()
        {
            Assert.Equal(0, ADX.ADXCreate());
            Assert.Equal(0, ADX.ADXLoad());
            ADX.BASENAME = TestDB;
            var csb = new MySqlConnectionStringBuilder { Server = ADX.SQLServer, UserID = ADX.User, Password = ADX.PassWord };
            using (var con = new MySqlConnection(csb.ConnectionString))
            {
                con.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + TestDB, con).ExecuteNonQuery();
            }
            OPT8ADX_BLL adx = ADX;
            Assert.Equal(0, DB.InitDB(ref adx));
            long use = 0;
            Assert.Equal(0, DB.AddData(ADX.DatDataIDStr, 0, 0, ref use));
            KDATNo = (int)DB.KDAT_No;
            Assert.Equal(0, DB.AddTable(KDATNo));
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture>
    {
    }
}
