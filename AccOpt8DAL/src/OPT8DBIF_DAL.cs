using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// データベースインターフェース（作成・接続・データの選択・追加・コピー・削除）
    /// </summary>
    public class OPT8DBIF_DAL
    {
        #region"定数"
        /// <summary>DBが作成されていない</summary>
        private const int ERR_LAN_CREATEDBEXIST = 802;
        /// <summary>Tableが作成されていない</summary>
        private const int ERR_LAN_CREATETABLEEXIST = 803;
        /// <summary>DBが接続できない</summary>
        private const int ERR_LAN_DBCNCTERR = 812;
        /// <summary>DB作成用のテキストファイルがない</summary>
        private const int ERR_LAN_DBTEXTFILENONE = 813;
        /// <summary>DBにアクセスできない</summary>
        private const int ERR_LAN_DBACCESSERR = 814;

        /// <summary>データ毎のテーブル（先頭列がデータNo）</summary>
        private static readonly string[] DATA_TABLES = { "KUIT", "CBIT", "F01T", "F02T", "F03T", "F04T", "F05T", "F06T", "F07T", "F08T", "F09T", "F10T",
            "F11T", "F12T", "F13T", "F14T", "F15T", "F16T", "F17T", "F18T", "F19T", "F20T", "F21T", "F22T", "F80T", "F81T", "F82T" };
        /// <summary>マスタのテーブル</summary>
        private static readonly string[] MASTER_TABLES = { "KUIT", "CBIT" };
        /// <summary>R6.3.1以降の書式を持つ編集No（R6.3.1以降は 2200＋100×編集No）</summary>
        private const string R6_EDITIDS = "2,3,4,5,8,9,10,11,14,17,18,19,20,21";
        /// <summary>R6.3.1以降の書式の判定日</summary>
        internal const long R60301 = 20240301;
        #endregion

        /// <summary>プログラムフォルダ（DB作成用ファイル sql\ の場所）</summary>
        public string strPRGDIR = string.Empty;

        /// <summary>
        /// ADXの接続情報でデータベースに接続し、なければ作成する
        /// </summary>
        /// <param name="adx">ADXインターフェース</param>
        /// <returns>0:正常 802/803/812/813/814:異常</returns>
        public int InitDB(ref OPT8ADX_DAL adx)
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder
            {
                Server = adx.SQLServer, UserID = adx.User, Password = adx.PassWord, CharacterSet = "utf8mb4",
            };
            try
            {
                using (MySqlConnection con = new MySqlConnection(csb.ConnectionString))
                using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = @db", con))
                {
                    con.Open();
                    cmd.Parameters.AddWithValue("@db", adx.BaseName);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        // クライアントはサーバが作成したデータベースを使う
                        if (adx.PackageType == 2)
                        {
                            return ERR_LAN_CREATEDBEXIST;
                        }
                        string strDir = Path.Combine(string.IsNullOrEmpty(strPRGDIR) ? Path.GetDirectoryName(typeof(OPT8DBIF_DAL).Assembly.Location) : strPRGDIR, "sql");
                        if (!File.Exists(Path.Combine(strDir, "schema.sql")) || !File.Exists(Path.Combine(strDir, "seed.sql")))
                        {
                            return ERR_LAN_DBTEXTFILENONE;
                        }
                        cmd.CommandText = "CREATE DATABASE `" + adx.BaseName.Replace("`", "``") + "` CHARACTER SET utf8mb4";
                        cmd.ExecuteNonQuery();
                        con.ChangeDatabase(adx.BaseName);
                        cmd.Parameters.Clear();
                        foreach (string strFile in new[] { "schema.sql", "seed.sql" })
                        {
                            cmd.CommandText = File.ReadAllText(Path.Combine(strDir, strFile));
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (MySqlException ex)
            {
                return ex.ErrorCode == MySqlErrorCode.UnableToConnectToHost || ex.ErrorCode == MySqlErrorCode.AccessDenied ? ERR_LAN_DBCNCTERR : ERR_LAN_DBACCESSERR;
            }
            csb.Database = adx.BaseName;
            ConnectionString = csb.ConnectionString;
            UtiwakeData_DAL.ClearCache();
            try
            {
                return UtiwakeData_DAL.GetColumns("KDAT").Count == 0 ? ERR_LAN_CREATETABLEEXIST : 0;
            }
            catch (MySqlException)
            {
                return ERR_LAN_DBACCESSERR;
            }
        }

        /// <summary>
        /// データベースに接続できるか確認
        /// </summary>
        /// <returns>0:正常 812:接続できない</returns>
        public int OpenDB()
        {
            try
            {
                using (MySqlConnection con = new MySqlConnection(ConnectionString))
                {
                    con.Open();
                }
                return 0;
            }
            catch (Exception)
            {
                return ERR_LAN_DBCNCTERR;
            }
        }

        /// <summary>
        /// ADXのデータIDのデータを選択する
        /// </summary>
        /// <param name="iGUIDSTR">データID</param>
        /// <param name="iUse">利用状態を設定する</param>
        /// <param name="oDatNo">データNo</param>
        /// <param name="oAccount">会計事務所名</param>
        /// <param name="iUsemode">利用状態</param>
        /// <param name="oUse">選択前の利用状態</param>
        /// <returns>0:正常 -1:データが登録されていない・異常</returns>
        public long SelectData(string iGUIDSTR, bool iUse, ref long oDatNo, ref string oAccount, long iUsemode, ref long oUse)
        {
            try
            {
                DataTable dtbl = Select("SELECT * FROM KDAT WHERE KDAT_DATT_ID = @ID", P("@ID", GuidBytes(iGUIDSTR)));
                if (dtbl.Rows.Count == 0)
                {
                    oDatNo = 0;
                    return -1;
                }
                DataRow row = dtbl.Rows[0];
                oDatNo = Convert.ToInt64(row["KDAT_No"]);
                oAccount = Convert.ToString(row["KDAT_AccountOffice"]);
                oUse = Convert.ToInt64(row["KDAT_UseStatus"]);
                if (iUse)
                {
                    Execute("UPDATE KDAT SET KDAT_UseStatus = @Use WHERE KDAT_No = @KDAT_No", P("@Use", iUsemode), P("@KDAT_No", oDatNo));
                }
                SetKDATDB(oDatNo);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// ADXのデータIDのデータを追加する（見出しはADXのデータ一覧から）
        /// </summary>
        /// <param name="iGUIDSTR">データID</param>
        /// <param name="oDatNo">追加したデータNo</param>
        /// <param name="iUsemode">利用状態（データの種類 0/1/2）</param>
        /// <param name="oUse">利用状態</param>
        /// <returns>0:正常 -2:既に追加されている -1:異常</returns>
        public long AddData(string iGUIDSTR, ref long oDatNo, long iUsemode, ref long oUse)
        {
            try
            {
                long nDatNo = GetKDATNoByGUID(iGUIDSTR);
                if (nDatNo != 0)
                {
                    oDatNo = nDatNo;
                    return -2;
                }
                Execute("INSERT INTO KDAT (KDAT_UseStatus, KDAT_DATT_ID) VALUES (@Use, @ID)", P("@Use", iUsemode), P("@ID", GuidBytes(iGUIDSTR)));
                oDatNo = GetKDATNoByGUID(iGUIDSTR);
                oUse = iUsemode;
                UpdateKDAT(oDatNo);
                SetKDATDB(oDatNo);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// データの既定の行（内訳書情報・コンボリスト・人件費の内訳）を作成する
        /// </summary>
        /// <param name="nKDAT_No">データNo</param>
        /// <returns>0:正常 -1:異常</returns>
        public long AddTable(long nKDAT_No)
        {
            try
            {
                if (MasterCopyTable(0, nKDAT_No) != 0)
                {
                    return -1;
                }
                for (int nKubun = 1; nKubun <= 4; nKubun++)
                {
                    F82T.SetF82T(new F82T { F82T_KDAT_No = (int)nKDAT_No, F82T_KUIT_UtiwakeID = 16, F82T_Kubun = (byte)nKubun }, false);
                }
                DataTable dtbl = KDAT_DAL.GetKDATInfoByKDATNo((int)nKDAT_No);
                ConvertKUITJFName(nKDAT_No, dtbl.Rows.Count > 0 && Convert.ToInt64(dtbl.Rows[0]["KDAT_DATT_KimatuDate"]) >= R60301);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 選択中データの利用状態を戻す
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public long ResetData()
        {
            return TryExecute("UPDATE KDAT SET KDAT_UseStatus = 0 WHERE KDAT_No = @KDAT_No", P("@KDAT_No", KDATDB.KDAT_No)) ? 0 : -1;
        }

        /// <summary>
        /// 選択中データの内訳書の書式（R6.3.1以降：編集No 2200＋100×n、帳票様式 C0B～／以前：編集No n、C0A～）を切り替える
        /// </summary>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public void ConvertKUITJFName(bool bR60301Format)
        {
            ConvertKUITJFName(KDATDB.KDAT_No, bR60301Format);
        }

        /// <summary>
        /// 内訳書の書式を切り替える
        /// </summary>
        private static void ConvertKUITJFName(long nKDATNo, bool bR60301Format)
        {
            if (bR60301Format)
            {
                Execute("UPDATE KUIT SET KUIT_EditID = 2200 + 100 * KUIT_EditID WHERE KUIT_KDAT_No = @KDAT_No AND KUIT_EditID IN (" + R6_EDITIDS + ")", P("@KDAT_No", nKDATNo));
            }
            else
            {
                Execute("UPDATE KUIT SET KUIT_EditID = (KUIT_EditID - 2200) DIV 100 WHERE KUIT_KDAT_No = @KDAT_No AND (KUIT_EditID - 2200) DIV 100 IN (" + R6_EDITIDS + ")"
                    + " AND KUIT_EditID MOD 100 = 0", P("@KDAT_No", nKDATNo));
            }
            Execute("UPDATE KUIT SET KUIT_JiveFormName = CONCAT(@New, SUBSTRING(KUIT_JiveFormName, 4)) WHERE KUIT_KDAT_No = @KDAT_No AND KUIT_JiveFormName LIKE @Old",
                P("@New", bR60301Format ? "C0B" : "C0A"), P("@Old", bR60301Format ? "C0A%" : "C0B%"), P("@KDAT_No", nKDATNo));
        }

        /// <summary>
        /// 内訳書名・印刷タイトルを変更する（全データ）
        /// </summary>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strOldName">旧名称</param>
        /// <param name="strNewName">新名称</param>
        public void ConvertKUITTitle(int nUtiwakeID, string strOldName, string strNewName)
        {
            Execute("UPDATE KUIT SET KUIT_UtiwakeName = @New WHERE KUIT_UtiwakeID = @UtiwakeID AND KUIT_UtiwakeName = @Old",
                P("@New", strNewName), P("@UtiwakeID", nUtiwakeID), P("@Old", strOldName));
            Execute("UPDATE KUIT SET KUIT_PrintTitle = @New WHERE KUIT_UtiwakeID = @UtiwakeID AND KUIT_PrintTitle = @Old",
                P("@New", strNewName), P("@UtiwakeID", nUtiwakeID), P("@Old", strOldName));
        }

        /// <summary>
        /// 合計行の設定を既定値に戻す
        /// </summary>
        /// <param name="lKDatNo">データNo</param>
        public void InitKUIT_TotalLine(long lKDatNo)
        {
            Execute("UPDATE KUIT k JOIN KUIT t ON t.KUIT_KDAT_No = 0 AND t.KUIT_UtiwakeID = k.KUIT_UtiwakeID SET k.KUIT_TotalLine = t.KUIT_TotalLine WHERE k.KUIT_KDAT_No = @KDAT_No",
                P("@KDAT_No", lKDatNo));
        }

        /// <summary>
        /// コンボリストの同じ名前の行を、リストNoの小さい方を残して削除する
        /// </summary>
        public void CBIT_DeleteDuplicate()
        {
            Execute("DELETE c1 FROM CBIT c1 JOIN CBIT c2 ON c1.CBIT_KDAT_No = c2.CBIT_KDAT_No AND c1.CBIT_ID = c2.CBIT_ID "
                + "AND c1.CBIT_ListName = c2.CBIT_ListName AND c1.CBIT_ListNo > c2.CBIT_ListNo");
        }

        /// <summary>
        /// 選択中データの利用状態を取得
        /// </summary>
        /// <param name="nStatus">利用状態</param>
        /// <returns>0:正常 -1:データがない</returns>
        public long GetDataStatus(ref long nStatus)
        {
            DataTable dtbl = KDAT_DAL.GetKDATInfoByKDATNo((int)KDATDB.KDAT_No);
            if (dtbl.Rows.Count == 0)
            {
                return -1;
            }
            nStatus = Convert.ToInt64(dtbl.Rows[0]["KDAT_UseStatus"]);
            return 0;
        }

        /// <summary>
        /// 地代家賃の内訳書（F17T）のデータ移行。書式による列の違いがこのスキーマにはないので、移すものはない
        /// </summary>
        /// <param name="bSkipCheck">確認を省く</param>
        public void UpdateF17T(bool bSkipCheck)
        {
        }

        /// <summary>
        /// データの見出し（会社名・期間など）をADXのデータ一覧から更新する
        /// </summary>
        /// <param name="bAllUpdate">true:全データ false:選択中データ</param>
        /// <returns>0:正常 -1:異常</returns>
        public long UpdateData(bool bAllUpdate)
        {
            try
            {
                foreach (DataRow row in Select("SELECT KDAT_No FROM KDAT WHERE @All OR KDAT_No = @KDAT_No", P("@All", bAllUpdate), P("@KDAT_No", KDATDB.KDAT_No)).Rows)
                {
                    UpdateKDAT(Convert.ToInt64(row["KDAT_No"]));
                }
                SetKDATDB(KDATDB.KDAT_No);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 内訳書情報の既定値を取得（内訳IDを指定）
        /// </summary>
        /// <param name="KUIT_OPT8_MAXFORMNO">内訳書情報</param>
        /// <returns>0:正常 -1:既定値がない</returns>
        public long GetUtiwakeDefault(ref KUIT KUIT_OPT8_MAXFORMNO)
        {
            DataTable dtbl = KUIT_DAL.DetailKUIT_DAL(0, KUIT_OPT8_MAXFORMNO.KUIT_UtiwakeID);
            if (dtbl.Rows.Count == 0)
            {
                return -1;
            }
            DataRow row = dtbl.Rows[0];
            KUIT k = KUIT_OPT8_MAXFORMNO;
            k.KUIT_EditID = Convert.ToInt32(row["KUIT_EditID"]);
            k.KUIT_ZeiFormNo = Convert.ToInt16(row["KUIT_ZeiFormNo"]);
            k.KUIT_ZeiFormDisp = Convert.ToString(row["KUIT_ZeiFormDisp"]);
            k.KUIT_TableName = Convert.ToString(row["KUIT_TableName"]);
            k.KUIT_DetailName = Convert.ToString(row["KUIT_DetailName"]);
            k.KUIT_UtiwakeName = Convert.ToString(row["KUIT_UtiwakeName"]);
            k.KUIT_STMT_No = Convert.ToInt16(row["KUIT_STMT_No"]);
            k.KUIT_MoneySort = Convert.ToBoolean(row["KUIT_MoneySort"]);
            k.KUIT_TLMT_No = Convert.ToInt16(row["KUIT_TLMT_No"]);
            k.KUIT_Print = Convert.ToBoolean(row["KUIT_Print"]);
            k.KUIT_PrintTitle = Convert.ToString(row["KUIT_PrintTitle"]);
            k.KUIT_AllTotalOPT = Convert.ToBoolean(row["KUIT_AllTotalOPT"]);
            k.KUIT_MiniTotalOPT = Convert.ToBoolean(row["KUIT_MiniTotalOPT"]);
            k.KUIT_CrlfOPT = Convert.ToByte(row["KUIT_CrlfOPT"]);
            k.KUIT_ZeroLineOPT = Convert.ToByte(row["KUIT_ZeroLineOPT"]);
            k.KUIT_SameLineOPT = Convert.ToByte(row["KUIT_SameLineOPT"]);
            k.KUIT_MaxLineCnt = Convert.ToInt16(row["KUIT_MaxLineCnt"]);
            k.KUIT_TotalLine = Convert.ToBoolean(row["KUIT_TotalLine"]);
            k.KUIT_JiveFormName = Convert.ToString(row["KUIT_JiveFormName"]);
            // 帳票様式は選択中データの書式に合わせる（ConvertKUITJFName と同じ C0A～→C0B～）
            if (KDATDB.KDAT_DATT_DatAtEnd >= R60301 && k.KUIT_JiveFormName.StartsWith("C0A"))
            {
                k.KUIT_JiveFormName = "C0B" + k.KUIT_JiveFormName.Substring(3);
            }
            return 0;
        }

        /// <summary>
        /// データを削除する
        /// </summary>
        /// <param name="nKdatNo">データNo</param>
        /// <param name="nKdatDelete">2:データ（KDAT）ごと削除 それ以外:データの行だけ削除</param>
        /// <returns>0:正常 -1:異常</returns>
        public long deleteData(long nKdatNo, int nKdatDelete)
        {
            try
            {
                foreach (string strTable in DATA_TABLES)
                {
                    Execute("DELETE FROM " + strTable + " WHERE " + UtiwakeData_DAL.GetColumns(strTable)[0] + " = @KDAT_No", P("@KDAT_No", nKdatNo));
                }
                if (nKdatDelete == 2)
                {
                    Execute("DELETE FROM KDAT WHERE KDAT_No = @KDAT_No", P("@KDAT_No", nKdatNo));
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// データの全ての行をコピーする（コピー先の行は置き換える）
        /// </summary>
        /// <param name="lFromKdatNo">コピー元データNo</param>
        /// <param name="lToKdatNo">コピー先データNo</param>
        /// <returns>0:正常 -1:異常</returns>
        public long copyTable(long lFromKdatNo, long lToKdatNo)
        {
            return CopyTables(DATA_TABLES, lFromKdatNo, lToKdatNo);
        }

        /// <summary>
        /// データのマスタ（内訳書情報・コンボリスト）をコピーする（コピー先の行は置き換える）
        /// </summary>
        /// <param name="lFromKdatNo">コピー元データNo</param>
        /// <param name="lToKdatNo">コピー先データNo</param>
        /// <returns>0:正常 -1:異常</returns>
        public long MasterCopyTable(long lFromKdatNo, long lToKdatNo)
        {
            return CopyTables(MASTER_TABLES, lFromKdatNo, lToKdatNo);
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="ifilename">ファイル名</param>
        /// <returns>0:正常 -1:異常</returns>
        public int FileDelete(string ifilename)
        {
            try
            {
                File.Delete(ifilename);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 登録されているデータの数を取得
        /// </summary>
        /// <param name="nDataCount">データ数</param>
        /// <returns>0:正常 -1:異常</returns>
        public long GetDataCount(ref long nDataCount)
        {
            try
            {
                nDataCount = Convert.ToInt64(Select("SELECT COUNT(*) FROM KDAT").Rows[0][0]);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// SQL文を実行する（結果は新しい表に入れる）
        /// </summary>
        /// <param name="iSQL">SQL文</param>
        /// <param name="DataTable">結果</param>
        /// <returns>結果の行数 -1:異常</returns>
        public long ExecuteDB(string iSQL, ref DataTable DataTable)
        {
            try
            {
                DataTable = Select(iSQL);
                return DataTable.Rows.Count;
            }
            catch (Exception)
            {
                DataTable = new DataTable();
                return -1;
            }
        }

        /// <summary>
        /// データIDのデータNoを取得（ない時・未接続の時は0）
        /// </summary>
        internal static int GetKDATNoByGUID(string strGUID)
        {
            if (string.IsNullOrEmpty(ConnectionString))
            {
                return 0;
            }
            DataTable dtbl = Select("SELECT KDAT_No FROM KDAT WHERE KDAT_DATT_ID = @ID", P("@ID", GuidBytes(strGUID)));
            return dtbl.Rows.Count == 0 ? 0 : Convert.ToInt32(dtbl.Rows[0][0]);
        }

        /// <summary>
        /// データIDの文字列をバイナリにする
        /// </summary>
        private static byte[] GuidBytes(string strGUID)
        {
            Guid guid;
            return Guid.TryParse(strGUID, out guid) ? guid.ToByteArray() : new byte[16];
        }

        /// <summary>
        /// データの見出しをADXのデータ一覧から更新する
        /// </summary>
        private static void UpdateKDAT(long nKDATNo)
        {
            DataTable dtbl = KDAT_DAL.GetKDATInfoByKDATNo((int)nKDATNo);
            if (dtbl.Rows.Count == 0)
            {
                return;
            }
            string strGUID = string.Empty;
            new OPT8ADX_DAL().GUIDConvert((byte[])dtbl.Rows[0]["KDAT_DATT_ID"], ref strGUID);
            ADXHost.HostData d = OPT8ADX_DAL.FindHostData(strGUID);
            if (d != null)
            {
                Execute("UPDATE KDAT SET KDAT_KSHT_SaishinName = @Saishin, KDAT_DATT_KaisyaName = @Kaisya, KDAT_DATT_KishuDate = @Kishu, KDAT_DATT_KimatuDate = @Kimatu, "
                    + "KDAT_DATT_Kessanki = @Kessanki, KDAT_DATT_Biko = @Biko WHERE KDAT_No = @KDAT_No",
                    P("@Saishin", d.SaishinName), P("@Kaisya", d.KaishaName), P("@Kishu", d.AtStart), P("@Kimatu", d.AtEnd),
                    P("@Kessanki", d.Kessanki), P("@Biko", d.Biko), P("@KDAT_No", nKDATNo));
            }
        }

        /// <summary>
        /// 選択中データの情報（KDATDB）を設定する
        /// </summary>
        private static void SetKDATDB(long nKDATNo)
        {
            DataTable dtbl = KDAT_DAL.GetKDATInfoByKDATNo((int)nKDATNo);
            if (dtbl.Rows.Count == 0)
            {
                return;
            }
            DataRow row = dtbl.Rows[0];
            string strGUID = string.Empty;
            new OPT8ADX_DAL().GUIDConvert((byte[])row["KDAT_DATT_ID"], ref strGUID);
            KDATDB.KDAT_No = nKDATNo;
            KDATDB.KDAT_UseStatus = Convert.ToInt64(row["KDAT_UseStatus"]);
            KDATDB.KDAT_DATT_ID = strGUID;
            KDATDB.KDAT_KSHT_DatSaishinName = Convert.ToString(row["KDAT_KSHT_SaishinName"]);
            KDATDB.KDAT_DATT_DatkaishaName = Convert.ToString(row["KDAT_DATT_KaisyaName"]);
            KDATDB.KDAT_DATT_DatAtStart = Convert.ToInt64(row["KDAT_DATT_KishuDate"]);
            KDATDB.KDAT_DATT_DatAtEnd = Convert.ToInt64(row["KDAT_DATT_KimatuDate"]);
            KDATDB.KDAT_DATT_DatBiko = Convert.ToString(row["KDAT_DATT_Biko"]);
            KDATDB.KDAT_DATT_Datkessanki = Convert.ToInt32(row["KDAT_DATT_Kessanki"]);
            KDATDB.KDAT_AccountOffice = Convert.ToString(row["KDAT_AccountOffice"]);
        }

        /// <summary>
        /// テーブルの行をデータNoを変えてコピーする
        /// </summary>
        private static long CopyTables(string[] lstTables, long lFromKdatNo, long lToKdatNo)
        {
            try
            {
                foreach (string strTable in lstTables)
                {
                    List<string> lstColumns = UtiwakeData_DAL.GetColumns(strTable);
                    string strRest = string.Concat(lstColumns.GetRange(1, lstColumns.Count - 1).ConvertAll(c => "," + c));
                    Execute("DELETE FROM " + strTable + " WHERE " + lstColumns[0] + " = @To", P("@To", lToKdatNo));
                    Execute("INSERT INTO " + strTable + " (" + lstColumns[0] + strRest + ") SELECT @To" + strRest + " FROM " + strTable
                        + " WHERE " + lstColumns[0] + " = @From", P("@To", lToKdatNo), P("@From", lFromKdatNo));
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
