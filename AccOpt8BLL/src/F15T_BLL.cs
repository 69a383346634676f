/*
 * Reads F15T rows into F15T objects and forwards insert, update and delete requests for them to
 * the data-access layer. GetData finds the table name from nKDATNo and nUtiwakeID,
 * GetDataByTableName takes the name from the caller, and GetDataBySort runs a caller-built query.
 * After that, all three map each row the same way. Numeric columns fall back to zero when empty,
 * and F15T_Area is set to null instead of being read. The write methods return the DAL's boolean
 * unchanged, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// Static methods only. Each call reaches the database through the DAL and keeps nothing in
    /// this class afterwards.
    /// </summary>
    public class F15T_BLL
    {
        /// <summary>
        /// データベース(UtiwakeDB)から（取締役短期借入金増減表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static List<F15T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The table name comes from KUIT_BLL for this nKDATNo and nUtiwakeID pair, so the
            // query below reads whichever table that lookup names.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<F15T> lstF15T = new List<F15T>();

            // No rows gives an empty list, not null; rows are added in the order the DataTable
            // holds them.
            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F15T fstF15T = new F15T();

                // These four columns have no empty check, so a DBNull in any of them makes Convert
                // throw and the read stops with an exception.
                fstF15T.F15T_KDAT_No = Convert.ToInt32(item["F15T_KDAT_No"]);
                fstF15T.F15T_KUIT_UtiwakeID = Convert.ToInt32(item["F15T_KUIT_UtiwakeID"]);
                fstF15T.F15T_LineNo = Convert.ToInt32(item["F15T_LineNo"]);
                fstF15T.F15T_LastIndex = Convert.ToBoolean(item["F15T_LastIndex"]);
                // A DBNull text column becomes "" through Convert.ToString, so the string
                // properties are never null after this mapping.
                fstF15T.F15T_Name = Convert.ToString(item["F15T_Name"]);
                fstF15T.F15T_Address = Convert.ToString(item["F15T_Address"]);
                fstF15T.F15T_Chief = Convert.ToString(item["F15T_Chief"]);
                fstF15T.F15T_Relate = Convert.ToString(item["F15T_Relate"]);
                fstF15T.F15T_Job = Convert.ToString(item["F15T_Job"]);
                // A DBNull value's ToString() is empty, which selects the 0 branch: a null
                // F15T_Money reads as 0m and a stored 300000 reads as 300000m. A stored zero and a
                // missing value therefore look the same to callers.
                fstF15T.F15T_Money = string.IsNullOrEmpty(item["F15T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Money"]);
                fstF15T.F15T_Stock = string.IsNullOrEmpty(item["F15T_Stock"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Stock"]);
                fstF15T.F15T_Worker = string.IsNullOrEmpty(item["F15T_Worker"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Worker"]);
                // F15T_Area is never read from the row. Every object returned by all three read
                // methods has it set to null, whatever the table holds, so code that needs a
                // stored value cannot get it from here.
                fstF15T.F15T_Area = null;
                fstF15T.F15T_TaxOffice = Convert.ToString(item["F15T_TaxOffice"]);
                fstF15T.F15T_Tekiyo = Convert.ToString(item["F15T_Tekiyo"]);
                lstF15T.Add(fstF15T);
            }

            return lstF15T;
        }

        /// <summary>
        /// （取締役短期借入金増減表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strTableName">テーブル名</param>
        /// <returns></returns>
        public static List<F15T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            // Same mapping as GetData, minus the lookup. The caller's table must have every F15T_
            // column read below, or the DataRow indexer throws ArgumentException.
            List<F15T> lstF15T = new List<F15T>();

            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F15T fstF15T = new F15T();

                fstF15T.F15T_KDAT_No = Convert.ToInt32(item["F15T_KDAT_No"]);
                fstF15T.F15T_KUIT_UtiwakeID = Convert.ToInt32(item["F15T_KUIT_UtiwakeID"]);
                fstF15T.F15T_LineNo = Convert.ToInt32(item["F15T_LineNo"]);
                fstF15T.F15T_LastIndex = Convert.ToBoolean(item["F15T_LastIndex"]);
                fstF15T.F15T_Name = Convert.ToString(item["F15T_Name"]);
                fstF15T.F15T_Address = Convert.ToString(item["F15T_Address"]);
                fstF15T.F15T_Chief = Convert.ToString(item["F15T_Chief"]);
                fstF15T.F15T_Relate = Convert.ToString(item["F15T_Relate"]);
                fstF15T.F15T_Job = Convert.ToString(item["F15T_Job"]);
                fstF15T.F15T_Money = string.IsNullOrEmpty(item["F15T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Money"]);
                fstF15T.F15T_Stock = string.IsNullOrEmpty(item["F15T_Stock"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Stock"]);
                fstF15T.F15T_Worker = string.IsNullOrEmpty(item["F15T_Worker"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Worker"]);
                fstF15T.F15T_Area = null;
                fstF15T.F15T_TaxOffice = Convert.ToString(item["F15T_TaxOffice"]);
                fstF15T.F15T_Tekiyo = Convert.ToString(item["F15T_Tekiyo"]);
                lstF15T.Add(fstF15T);
            }

            return lstF15T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役短期借入金増減表）を取得する
        /// </summary>
        /// <param name="strQuery">クエリ</param>
        /// <returns></returns>
        public static List<F15T> GetDataBySort(string strQuery)
        {
            List<F15T> lstF15T = new List<F15T>();

            // The query string goes to the DAL untouched. Its columns must match the names read
            // below, and the list keeps the query's own row order.
            DataTable dt = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow item in dt.Rows)
            {
                F15T fstF15T = new F15T();

                fstF15T.F15T_KDAT_No = Convert.ToInt32(item["F15T_KDAT_No"]);
                fstF15T.F15T_KUIT_UtiwakeID = Convert.ToInt32(item["F15T_KUIT_UtiwakeID"]);
                fstF15T.F15T_LineNo = Convert.ToInt32(item["F15T_LineNo"]);
                fstF15T.F15T_LastIndex = Convert.ToBoolean(item["F15T_LastIndex"]);
                fstF15T.F15T_Name = Convert.ToString(item["F15T_Name"]);
                fstF15T.F15T_Address = Convert.ToString(item["F15T_Address"]);
                fstF15T.F15T_Chief = Convert.ToString(item["F15T_Chief"]);
                fstF15T.F15T_Relate = Convert.ToString(item["F15T_Relate"]);
                fstF15T.F15T_Job = Convert.ToString(item["F15T_Job"]);
                fstF15T.F15T_Money = string.IsNullOrEmpty(item["F15T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Money"]);
                fstF15T.F15T_Stock = string.IsNullOrEmpty(item["F15T_Stock"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Stock"]);
                fstF15T.F15T_Worker = string.IsNullOrEmpty(item["F15T_Worker"].ToString()) ? 0 : Convert.ToDecimal(item["F15T_Worker"]);
                fstF15T.F15T_Area = null;
                fstF15T.F15T_TaxOffice = Convert.ToString(item["F15T_TaxOffice"]);
                fstF15T.F15T_Tekiyo = Convert.ToString(item["F15T_Tekiyo"]);
                lstF15T.Add(fstF15T);
            }

            return lstF15T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)へ（取締役短期借入金増減表）を登録する
        /// </summary>
        /// <param name="F15T">取締役短期借入金増減表クラス</param>
        /// <returns></returns>
        public static bool InsertData(F15T F15T)
        {
            // The DAL's success flag is returned as is, and nothing on the object is checked at
            // this layer.
            return F15T_DAL.InsertByUtiwakeID(F15T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役短期借入金増減表）を更新する
        /// </summary>
        /// <param name="F15T">取締役短期借入金増減表クラス</param>
        /// <returns></returns>
        public static bool UpdateByLineNo(F15T F15T)
        {
            // The object is passed on whole, and the result is the DAL's boolean.
            return F15T_DAL.UpdateDataByLineNo(F15T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役短期借入金増減表）を削除する
        /// </summary>
        /// <param name="strTblName">テーブル名</param>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            // Returns the DAL result directly; the rows removed are chosen by the caller's table
            // name together with the two keys.
            return UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役短期借入金増減表）を削除する
        /// </summary>
        /// <param name="nKDatNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="nLineNo">行Ｎｏ</param>
        /// <returns></returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // Takes a line number and no table name, unlike DeleteData, and hands back whatever
            // the DAL reports.
            return F15T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
    }
}
