using MySqlConnector;
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccOpt8DAL
{
    /// <summary>
    /// データベース接続ヘルパー（MariaDB）
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 接続文字列（OPT8DBIF_DAL.InitDB で設定）
        /// </summary>
        internal static string ConnectionString = string.Empty;

        /// <summary>
        /// SQL実行クラス
        /// </summary>
        public class DBConnection
        {
            /// <summary>
            /// SELECT文を実行して結果を返す。SqlParameter の名前と値をそのまま MariaDB のパラメータに移す
            /// </summary>
            /// <param name="strSQL">SQL文</param>
            /// <param name="parameters">パラメータ</param>
            /// <returns>結果</returns>
            public DataTable executeSelectQuery(string strSQL, SqlParameter[] parameters)
            {
                DataTable dtbl = new DataTable();
                using (MySqlConnection con = Open(parameters))
                using (MySqlDataAdapter da = new MySqlDataAdapter(MakeCommand(con, strSQL, parameters)))
                {
                    da.Fill(dtbl);
                }
                return dtbl;
            }

            /// <summary>
            /// 更新系SQL文を実行して件数を返す
            /// </summary>
            /// <param name="strSQL">SQL文</param>
            /// <param name="parameters">パラメータ</param>
            /// <returns>件数</returns>
            internal int executeNonQuery(string strSQL, SqlParameter[] parameters)
            {
                using (MySqlConnection con = Open(parameters))
                using (MySqlCommand cmd = MakeCommand(con, strSQL, parameters))
                {
                    return cmd.ExecuteNonQuery();
                }
            }

            /// <summary>
            /// 接続を開く。パラメータのないSQL文では文字列リテラルの \ をエスケープ文字にしない（SQL Server と同じ扱い。
            /// パラメータの値は MySqlConnector がエスケープするので既定のまま）
            /// </summary>
            private static MySqlConnection Open(SqlParameter[] parameters)
            {
                MySqlConnection con = new MySqlConnection(ConnectionString);
                con.Open();
                if (parameters == null || parameters.Length == 0)
                {
                    using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return con;
            }

            /// <summary>
            /// コマンド作成（SqlParameter → MySqlParameter）
            /// </summary>
            private static MySqlCommand MakeCommand(MySqlConnection con, string strSQL, SqlParameter[] parameters)
            {
                MySqlCommand cmd = new MySqlCommand(strSQL, con);
                foreach (SqlParameter p in parameters ?? new SqlParameter[0])
                {
                    cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                }
                return cmd;
            }
        }

        /// <summary>
        /// SELECT文の実行
        /// </summary>
        internal static DataTable Select(string strSQL, params SqlParameter[] parameters)
        {
            return new DBConnection().executeSelectQuery(strSQL, parameters);
        }

        /// <summary>
        /// 更新系SQL文の実行
        /// </summary>
        internal static int Execute(string strSQL, params SqlParameter[] parameters)
        {
            return new DBConnection().executeNonQuery(strSQL, parameters);
        }

        /// <summary>
        /// 更新系SQL文の実行（成否を返す）
        /// </summary>
        internal static bool TryExecute(string strSQL, params SqlParameter[] parameters)
        {
            try
            {
                Execute(strSQL, parameters);
                return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// パラメータ作成
        /// </summary>
        internal static SqlParameter P(string strName, object value)
        {
            return new SqlParameter(strName, value);
        }
    }
}
