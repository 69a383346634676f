/*
 * Turns rows of one breakdown table into F07T objects and relays insert, update and delete
 * requests to the data-access layer. The three readers differ only in where the DataTable comes
 * from: a name looked up through KUIT_BLL, a name passed by the caller, or a full query string.
 * After that they share one column mapping. Numeric columns, including the integer F07T_MoveDate,
 * fall back to zero when the cell is DBNull or its text is empty. The key columns and
 * F07T_LastIndex have no such fallback. The write methods add no checks and return the DAL's bool.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;
namespace AccOpt8BLL
{
    public class F07T_BLL
    {
        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す
        public static List<F07T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The KDAT number and Utiwake ID pick the table here, and then filter its rows in the
            // DAL call below.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F07T> listF07T = new List<F07T>();

            // If no row matches, the loop is skipped and an empty list comes back.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F07T f07T = new F07T();
                // A DBNull in any of these four columns makes Convert throw InvalidCastException,
                // so they must be filled in every row.
                f07T.F07T_KDAT_No = Convert.ToInt32(dr["F07T_KDAT_No"]);
                f07T.F07T_KUIT_UtiwakeID = Convert.ToInt32(dr["F07T_KUIT_UtiwakeID"]);
                f07T.F07T_LineNo = Convert.ToInt32(dr["F07T_LineNo"]);
                f07T.F07T_LastIndex = Convert.ToBoolean(dr["F07T_LastIndex"]);
                // Convert.ToString maps DBNull to an empty string, so Kubun, Kind and Brand are
                // never null in the result.
                f07T.F07T_Kubun = Convert.ToString(dr["F07T_Kubun"]);
                f07T.F07T_Kind = Convert.ToString(dr["F07T_Kind"]);
                f07T.F07T_Brand = Convert.ToString(dr["F07T_Brand"]);
                // Volume is a double, and DBNull gives empty text, so it falls to 0. For example,
                // DBNull gives 0 and a stored 250 gives 250.0.
                double Volume = (string.IsNullOrEmpty(dr["F07T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_Volume"]);
                f07T.F07T_Volume = Volume;
                // MoveDate is held as an int, not a DateTime. An empty cell gives 0, so 0 is what
                // stands for a missing date in the result. Text that is not an integer throws
                // FormatException.
                int MoveDate = (string.IsNullOrEmpty(dr["F07T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F07T_MoveDate"]);
                f07T.F07T_MoveDate = MoveDate;
                // JikaMoney, Money and MoveMoney are decimal and share the empty-to-zero rule, so
                // a blank cell and a real zero both read as 0 and cannot be told apart afterwards.
                decimal JikaMoney = (string.IsNullOrEmpty(dr["F07T_JikaMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_JikaMoney"]);
                f07T.F07T_JikaMoney = JikaMoney;
                decimal Money = (string.IsNullOrEmpty(dr["F07T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_Money"]);
                f07T.F07T_Money = Money;
                decimal MoveMoney = (string.IsNullOrEmpty(dr["F07T_MoveMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_MoveMoney"]);
                f07T.F07T_MoveMoney = MoveMoney;
                // MoveVolume is a double like Volume, not a decimal like the money columns.
                double MoveVolume = (string.IsNullOrEmpty(dr["F07T_MoveVolume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_MoveVolume"]);
                f07T.F07T_MoveVolume = MoveVolume;
                // These text fields also come through Convert.ToString, so DBNull becomes an empty
                // string.
                f07T.F07T_Reason = Convert.ToString(dr["F07T_Reason"]);
                f07T.F07T_Name = Convert.ToString(dr["F07T_Name"]);
                f07T.F07T_Address = Convert.ToString(dr["F07T_Address"]);
                f07T.F07T_Tekiyo = Convert.ToString(dr["F07T_Tekiyo"]);
                listF07T.Add(f07T);
            }
            return listF07T;
        }

        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す※2020/04/30
        public static List<F07T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {

            List<F07T> listF07T = new List<F07T>();

            // The mapping is the same as in GetData, but the table name comes from the caller and
            // the KUIT_BLL lookup is skipped.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F07T f07T = new F07T();
                f07T.F07T_KDAT_No = Convert.ToInt32(dr["F07T_KDAT_No"]);
                f07T.F07T_KUIT_UtiwakeID = Convert.ToInt32(dr["F07T_KUIT_UtiwakeID"]);
                f07T.F07T_LineNo = Convert.ToInt32(dr["F07T_LineNo"]);
                f07T.F07T_LastIndex = Convert.ToBoolean(dr["F07T_LastIndex"]);
                f07T.F07T_Kubun = Convert.ToString(dr["F07T_Kubun"]);
                f07T.F07T_Kind = Convert.ToString(dr["F07T_Kind"]);
                f07T.F07T_Brand = Convert.ToString(dr["F07T_Brand"]);
                double Volume = (string.IsNullOrEmpty(dr["F07T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_Volume"]);
                f07T.F07T_Volume = Volume;
                int MoveDate = (string.IsNullOrEmpty(dr["F07T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F07T_MoveDate"]);
                f07T.F07T_MoveDate = MoveDate;
                decimal JikaMoney = (string.IsNullOrEmpty(dr["F07T_JikaMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_JikaMoney"]);
                f07T.F07T_JikaMoney = JikaMoney;
                decimal Money = (string.IsNullOrEmpty(dr["F07T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_Money"]);
                f07T.F07T_Money = Money;
                decimal MoveMoney = (string.IsNullOrEmpty(dr["F07T_MoveMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_MoveMoney"]);
                f07T.F07T_MoveMoney = MoveMoney;
                double MoveVolume = (string.IsNullOrEmpty(dr["F07T_MoveVolume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_MoveVolume"]);
                f07T.F07T_MoveVolume = MoveVolume;
                f07T.F07T_Reason = Convert.ToString(dr["F07T_Reason"]);
                f07T.F07T_Name = Convert.ToString(dr["F07T_Name"]);
                f07T.F07T_Address = Convert.ToString(dr["F07T_Address"]);
                f07T.F07T_Tekiyo = Convert.ToString(dr["F07T_Tekiyo"]);
                listF07T.Add(f07T);
            }
            return listF07T;
        }
        //条件に合致する行を全て取得し、リストにした結果を返す
        public static List<F07T> GetDataBySort(string strQuery)
        {
            List<F07T> listF07T = new List<F07T>();

            // The caller's query must return every F07T_ column read below. The list keeps the row
            // order the query produces.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F07T f07T = new F07T();
                f07T.F07T_KDAT_No = Convert.ToInt32(dr["F07T_KDAT_No"]);
                f07T.F07T_KUIT_UtiwakeID = Convert.ToInt32(dr["F07T_KUIT_UtiwakeID"]);
                f07T.F07T_LineNo = Convert.ToInt32(dr["F07T_LineNo"]);
                f07T.F07T_LastIndex = Convert.ToBoolean(dr["F07T_LastIndex"]);
                f07T.F07T_Kubun = Convert.ToString(dr["F07T_Kubun"]);
                f07T.F07T_Kind = Convert.ToString(dr["F07T_Kind"]);
                f07T.F07T_Brand = Convert.ToString(dr["F07T_Brand"]);
                double Volume = (string.IsNullOrEmpty(dr["F07T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_Volume"]);
                f07T.F07T_Volume = Volume;
                // The same int rule as in GetData applies: an empty MoveDate reads as 0.
                int MoveDate = (string.IsNullOrEmpty(dr["F07T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F07T_MoveDate"]);
                f07T.F07T_MoveDate = MoveDate;
                decimal JikaMoney = (string.IsNullOrEmpty(dr["F07T_JikaMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_JikaMoney"]);
                f07T.F07T_JikaMoney = JikaMoney;
                decimal Money = (string.IsNullOrEmpty(dr["F07T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_Money"]);
                f07T.F07T_Money = Money;
                decimal MoveMoney = (string.IsNullOrEmpty(dr["F07T_MoveMoney"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F07T_MoveMoney"]);
                f07T.F07T_MoveMoney = MoveMoney;
                double MoveVolume = (string.IsNullOrEmpty(dr["F07T_MoveVolume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F07T_MoveVolume"]);
                f07T.F07T_MoveVolume = MoveVolume;
                f07T.F07T_Reason = Convert.ToString(dr["F07T_Reason"]);
                f07T.F07T_Name = Convert.ToString(dr["F07T_Name"]);
                f07T.F07T_Address = Convert.ToString(dr["F07T_Address"]);
                f07T.F07T_Tekiyo = Convert.ToString(dr["F07T_Tekiyo"]);
                listF07T.Add(f07T);
            }
            return listF07T;
        }
        //データを登録する
        public static bool InsertData(F07T F07T)
        {
            // Returns whatever the DAL insert reports.
            return F07T_DAL.InsertByUtiwakeID(F07T);
        }

        //行番号を指定して該当データを変更する
        public static bool UpdateByLineNo(F07T F07T)
        {
            // The object is passed whole, so its key fields must identify the row to change.
            return F07T_DAL.UpdateDataByLineNo(F07T);
        }
        // 指定したテーブルのデータを削除する
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool bDelData = true;

            // The DAL call's result replaces the initial true, so the return value is the DAL's
            // own.
            bDelData = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return bDelData;
        }
        //行番号を指定してテーブルのデータを削除する
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // All three keys are passed, so only the matching line is targeted.
            return F07T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
    }
}
