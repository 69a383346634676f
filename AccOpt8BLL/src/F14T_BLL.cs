/*
 * Reads F14T rows from the database into F14T objects, and passes inserts, updates and deletes of
 * those objects on to the data-access layer. The three read methods differ only in how the rows
 * are found. GetData looks up the table name from nKDATNo and nUtiwakeID, GetDataByTableName uses
 * a name the caller supplies, and GetDataBySort runs a query string the caller builds. All three
 * then map each row with the same column-by-column conversion. The write methods add no logic and
 * return the boolean the DAL call gives back, and the class holds no fields, so calls can come in
 * any order.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// Only static methods and no fields, so nothing is kept in this class between calls and each
    /// method works from its arguments alone.
    /// </summary>
    public class F14T_BLL
    {
        /// <summary>
        /// データベース(UtiwakeDB)から（不動産表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static List<F14T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The table name is not fixed in this class; it comes from KUIT_BLL using the same two
            // keys, and that name decides which table the query below reads. Callers that already
            // hold the name can use GetDataByTableName and skip this lookup.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<F14T> lstF14T = new List<F14T>();

            // An empty DataTable gives an empty list, never null, and the list keeps the row order
            // the DAL returns.
            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F14T fstF14T = new F14T();

                // The two key columns, the line number and the flag are converted with no empty
                // check. A DBNull in any of these four makes Convert throw InvalidCastException,
                // and the whole read fails rather than skipping the row.
                fstF14T.F14T_KDAT_No = Convert.ToInt32(item["F14T_KDAT_No"]);
                fstF14T.F14T_KUIT_UtiwakeID = Convert.ToInt32(item["F14T_KUIT_UtiwakeID"]);
                fstF14T.F14T_LineNo = Convert.ToInt32(item["F14T_LineNo"]);
                fstF14T.F14T_LastIndex = Convert.ToBoolean(item["F14T_LastIndex"]);
                // Convert.ToString turns a DBNull text column into an empty string, so missing
                // text comes back as "" and not as null.
                fstF14T.F14T_Kind = Convert.ToString(item["F14T_Kind"]);
                fstF14T.F14T_Place = Convert.ToString(item["F14T_Place"]);
                fstF14T.F14T_Item = Convert.ToString(item["F14T_Item"]);
                // DBNull.ToString() gives an empty string, so a missing area falls back to 0. A
                // null F14T_AllArea reads as 0.0 and a stored 120.5 reads as 120.5, which means a
                // real zero and a missing value cannot be told apart after reading.
                fstF14T.F14T_AllArea = string.IsNullOrEmpty(item["F14T_AllArea"].ToString()) ? 0 : Convert.ToDouble(item["F14T_AllArea"]);
                // Dates are held as plain integers, and a missing date reads as 0, so 0 is what
                // callers see when no date is stored.
                fstF14T.F14T_Date = string.IsNullOrEmpty(item["F14T_Date"].ToString()) ? 0 : Convert.ToInt32(item["F14T_Date"]);
                fstF14T.F14T_Name = Convert.ToString(item["F14T_Name"]);
                fstF14T.F14T_Address = Convert.ToString(item["F14T_Address"]);
                fstF14T.F14T_Area = string.IsNullOrEmpty(item["F14T_Area"].ToString()) ? 0 : Convert.ToDouble(item["F14T_Area"]);
                // Amounts use decimal rather than double, so stored money values keep their exact
                // digits; a missing amount reads as 0m.
                fstF14T.F14T_Money = string.IsNullOrEmpty(item["F14T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_Money"]);
                fstF14T.F14T_AllMoney = string.IsNullOrEmpty(item["F14T_AllMoney"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_AllMoney"]);
                fstF14T.F14T_GetDate = string.IsNullOrEmpty(item["F14T_GetDate"].ToString()) ? 0 : Convert.ToInt32(item["F14T_GetDate"]);
                fstF14T.F14T_Number = Convert.ToString(item["F14T_Number"]);
                lstF14T.Add(fstF14T);
            }

            return lstF14T;
        }

        /// <summary>
        /// （不動産表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strTableName">テーブル名</param>
        /// <returns></returns>
        public static List<F14T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            // The mapping is the same as in GetData. strTableName goes to the DAL unchecked, so
            // the table it names must have every F14T_ column read below, or the DataRow indexer
            // throws ArgumentException on the first missing name.
            List<F14T> lstF14T = new List<F14T>();

            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F14T fstF14T = new F14T();

                fstF14T.F14T_KDAT_No = Convert.ToInt32(item["F14T_KDAT_No"]);
                fstF14T.F14T_KUIT_UtiwakeID = Convert.ToInt32(item["F14T_KUIT_UtiwakeID"]);
                fstF14T.F14T_LineNo = Convert.ToInt32(item["F14T_LineNo"]);
                fstF14T.F14T_LastIndex = Convert.ToBoolean(item["F14T_LastIndex"]);
                fstF14T.F14T_Kind = Convert.ToString(item["F14T_Kind"]);
                fstF14T.F14T_Place = Convert.ToString(item["F14T_Place"]);
                fstF14T.F14T_Item = Convert.ToString(item["F14T_Item"]);
                fstF14T.F14T_AllArea = string.IsNullOrEmpty(item["F14T_AllArea"].ToString()) ? 0 : Convert.ToDouble(item["F14T_AllArea"]);
                fstF14T.F14T_Date = string.IsNullOrEmpty(item["F14T_Date"].ToString()) ? 0 : Convert.ToInt32(item["F14T_Date"]);
                fstF14T.F14T_Name = Convert.ToString(item["F14T_Name"]);
                fstF14T.F14T_Address = Convert.ToString(item["F14T_Address"]);
                fstF14T.F14T_Area = string.IsNullOrEmpty(item["F14T_Area"].ToString()) ? 0 : Convert.ToDouble(item["F14T_Area"]);
                fstF14T.F14T_Money = string.IsNullOrEmpty(item["F14T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_Money"]);
                fstF14T.F14T_AllMoney = string.IsNullOrEmpty(item["F14T_AllMoney"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_AllMoney"]);
                fstF14T.F14T_GetDate = string.IsNullOrEmpty(item["F14T_GetDate"].ToString()) ? 0 : Convert.ToInt32(item["F14T_GetDate"]);
                fstF14T.F14T_Number = Convert.ToString(item["F14T_Number"]);
                lstF14T.Add(fstF14T);
            }

            return lstF14T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（不動産表）を取得する
        /// </summary>
        /// <param name="strQuery">クエリ</param>
        /// <returns></returns>
        public static List<F14T> GetDataBySort(string strQuery)
        {
            // strQuery is handed to the DAL as is. Its result set must include every F14T_ column
            // read below, and the list order is whatever ordering the query itself produces.
            List<F14T> lstF14T = new List<F14T>();

            DataTable dt = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow item in dt.Rows)
            {
                F14T fstF14T = new F14T();

                fstF14T.F14T_KDAT_No = Convert.ToInt32(item["F14T_KDAT_No"]);
                fstF14T.F14T_KUIT_UtiwakeID = Convert.ToInt32(item["F14T_KUIT_UtiwakeID"]);
                fstF14T.F14T_LineNo = Convert.ToInt32(item["F14T_LineNo"]);
                fstF14T.F14T_LastIndex = Convert.ToBoolean(item["F14T_LastIndex"]);
                fstF14T.F14T_Kind = Convert.ToString(item["F14T_Kind"]);
                fstF14T.F14T_Place = Convert.ToString(item["F14T_Place"]);
                fstF14T.F14T_Item = Convert.ToString(item["F14T_Item"]);
                fstF14T.F14T_AllArea = string.IsNullOrEmpty(item["F14T_AllArea"].ToString()) ? 0 : Convert.ToDouble(item["F14T_AllArea"]);
                fstF14T.F14T_Date = string.IsNullOrEmpty(item["F14T_Date"].ToString()) ? 0 : Convert.ToInt32(item["F14T_Date"]);
                fstF14T.F14T_Name = Convert.ToString(item["F14T_Name"]);
                fstF14T.F14T_Address = Convert.ToString(item["F14T_Address"]);
                fstF14T.F14T_Area = string.IsNullOrEmpty(item["F14T_Area"].ToString()) ? 0 : Convert.ToDouble(item["F14T_Area"]);
                fstF14T.F14T_Money = string.IsNullOrEmpty(item["F14T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_Money"]);
                fstF14T.F14T_AllMoney = string.IsNullOrEmpty(item["F14T_AllMoney"].ToString()) ? 0 : Convert.ToDecimal(item["F14T_AllMoney"]);
                fstF14T.F14T_GetDate = string.IsNullOrEmpty(item["F14T_GetDate"].ToString()) ? 0 : Convert.ToInt32(item["F14T_GetDate"]);
                fstF14T.F14T_Number = Convert.ToString(item["F14T_Number"]);
                lstF14T.Add(fstF14T);
            }

            return lstF14T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)へ（不動産表）を登録する
        /// </summary>
        /// <param name="F14T">不動産表クラス</param>
        /// <returns></returns>
        public static bool InsertData(F14T F14T)
        {
            // Nothing on the object is checked here; the boolean comes straight from the DAL call.
            return F14T_DAL.InsertByUtiwakeID(F14T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（不動産表）を更新する
        /// </summary>
        /// <param name="F14T">不動産表クラス</param>
        /// <returns></returns>
        public static bool UpdateByLineNo(F14T F14T)
        {
            // The whole object is passed on unchanged, and the success flag is the DAL result.
            return F14T_DAL.UpdateDataByLineNo(F14T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（不動産表）を削除する
        /// </summary>
        /// <param name="strTblName">テーブル名</param>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            // The initial true is always overwritten on the next line, so the method reports only
            // what DeleteUtiwakeByUtiwakeID returns.
            bool result = true;
            result = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return result;
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（不動産表）を削除する
        /// </summary>
        /// <param name="nKDatNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="nLineNo">行Ｎｏ</param>
        /// <returns></returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // Unlike DeleteData, this takes a line number and no table name, and it returns the
            // DAL result as is.
            return F14T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
    }
}
