/*
 * Maps F16T rows to F16T objects and forwards writes for them to the data-access layer. The three
 * read methods find rows in different ways: a table name looked up from nKDATNo and nUtiwakeID, a
 * table name given by the caller, or a caller-built query. Each of them then runs the same row
 * conversion, in which the eight amount columns fall back to 0 when empty and text columns become
 * strings. Insert, update and both deletes return the DAL's boolean unchanged. The class has no
 * fields, so no call depends on an earlier one.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// Only static methods with no shared fields; each call stands on its own arguments and the
    /// database.
    /// </summary>
    public class F16T_BLL
    {
        /// <summary>
        /// データベース(UtiwakeDB)から（取締役賞与手当明細表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static List<F16T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // KUIT_BLL supplies the table name for this nKDATNo and nUtiwakeID, so this lookup
            // decides which table the query below reads. GetDataByTableName exists for callers
            // that already have the name.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<F16T> lstF16T = new List<F16T>();

            // An empty result gives an empty list rather than null, and the rows keep the
            // DataTable's order.
            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F16T fstF16T = new F16T();

                // No empty check on these four columns: a DBNull in any of them makes Convert
                // throw InvalidCastException, which aborts the whole read.
                fstF16T.F16T_KDAT_No = Convert.ToInt32(item["F16T_KDAT_No"]);
                fstF16T.F16T_KUIT_UtiwakeID = Convert.ToInt32(item["F16T_KUIT_UtiwakeID"]);
                fstF16T.F16T_LineNo = Convert.ToInt32(item["F16T_LineNo"]);
                fstF16T.F16T_LastIndex = Convert.ToBoolean(item["F16T_LastIndex"]);
                // Convert.ToString maps DBNull to "", so all six text properties come back as
                // strings, never null.
                fstF16T.F16T_Post = Convert.ToString(item["F16T_Post"]);
                fstF16T.F16T_Job = Convert.ToString(item["F16T_Job"]);
                fstF16T.F16T_Name = Convert.ToString(item["F16T_Name"]);
                fstF16T.F16T_Relate = Convert.ToString(item["F16T_Relate"]);
                fstF16T.F16T_Address = Convert.ToString(item["F16T_Address"]);
                fstF16T.F16T_Work = Convert.ToString(item["F16T_Work"]);
                // An empty ToString() means DBNull here, and the value becomes 0m. For example, a
                // null F16T_Money reads as 0m and a stored 250000 reads as 250000m, so a zero
                // amount and a missing one cannot be distinguished after reading.
                fstF16T.F16T_Money = string.IsNullOrEmpty(item["F16T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Money"]);
                fstF16T.F16T_SyoyoCin = string.IsNullOrEmpty(item["F16T_SyoyoCin"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoCin"]);
                fstF16T.F16T_SyoyoC = string.IsNullOrEmpty(item["F16T_SyoyoC"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoC"]);
                fstF16T.F16T_SyoyoR = string.IsNullOrEmpty(item["F16T_SyoyoR"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoR"]);
                fstF16T.F16T_Return = string.IsNullOrEmpty(item["F16T_Return"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Return"]);
                // F16T_TotalOut is read as stored. Nothing here adds up or checks it against the
                // other amount columns, so it matches them only if whatever wrote the row kept it
                // in step.
                fstF16T.F16T_TotalOut = string.IsNullOrEmpty(item["F16T_TotalOut"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_TotalOut"]);
                // F16T_Taisyoku follows the same rule as the other amounts, and DBNull becomes 0m.
                fstF16T.F16T_Taisyoku = string.IsNullOrEmpty(item["F16T_Taisyoku"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Taisyoku"]);
                lstF16T.Add(fstF16T);
            }

            return lstF16T;
        }

        /// <summary>
        /// （取締役賞与手当明細表）を取得する
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strTableName">テーブル名</param>
        /// <returns></returns>
        public static List<F16T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            // Same conversion as GetData without the lookup. The named table must have every F16T_
            // column read below, or the DataRow indexer throws ArgumentException on the first name
            // it cannot find.
            List<F16T> lstF16T = new List<F16T>();

            DataTable dt = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow item in dt.Rows)
            {
                F16T fstF16T = new F16T();

                fstF16T.F16T_KDAT_No = Convert.ToInt32(item["F16T_KDAT_No"]);
                fstF16T.F16T_KUIT_UtiwakeID = Convert.ToInt32(item["F16T_KUIT_UtiwakeID"]);
                fstF16T.F16T_LineNo = Convert.ToInt32(item["F16T_LineNo"]);
                fstF16T.F16T_LastIndex = Convert.ToBoolean(item["F16T_LastIndex"]);
                fstF16T.F16T_Post = Convert.ToString(item["F16T_Post"]);
                fstF16T.F16T_Job = Convert.ToString(item["F16T_Job"]);
                fstF16T.F16T_Name = Convert.ToString(item["F16T_Name"]);
                fstF16T.F16T_Relate = Convert.ToString(item["F16T_Relate"]);
                fstF16T.F16T_Address = Convert.ToString(item["F16T_Address"]);
                fstF16T.F16T_Work = Convert.ToString(item["F16T_Work"]);
                // Each amount is converted by itself, so a single non-numeric value in any amount
                // column makes Convert.ToDecimal throw FormatException and fails the read.
                fstF16T.F16T_Money = string.IsNullOrEmpty(item["F16T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Money"]);
                fstF16T.F16T_SyoyoCin = string.IsNullOrEmpty(item["F16T_SyoyoCin"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoCin"]);
                fstF16T.F16T_SyoyoC = string.IsNullOrEmpty(item["F16T_SyoyoC"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoC"]);
                fstF16T.F16T_SyoyoR = string.IsNullOrEmpty(item["F16T_SyoyoR"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoR"]);
                fstF16T.F16T_Return = string.IsNullOrEmpty(item["F16T_Return"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Return"]);
                fstF16T.F16T_TotalOut = string.IsNullOrEmpty(item["F16T_TotalOut"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_TotalOut"]);
                fstF16T.F16T_Taisyoku = string.IsNullOrEmpty(item["F16T_Taisyoku"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Taisyoku"]);
                lstF16T.Add(fstF16T);
            }

            return lstF16T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役賞与手当明細表）を取得する
        /// </summary>
        /// <param name="strQuery">クエリ</param>
        /// <returns></returns>
        public static List<F16T> GetDataBySort(string strQuery)
        {
            List<F16T> lstF16T = new List<F16T>();

            // strQuery reaches the DAL unchanged. Its result must carry all the F16T_ columns read
            // below, and the list order is the query's own.
            DataTable dt = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow item in dt.Rows)
            {
                F16T fstF16T = new F16T();

                fstF16T.F16T_KDAT_No = Convert.ToInt32(item["F16T_KDAT_No"]);
                fstF16T.F16T_KUIT_UtiwakeID = Convert.ToInt32(item["F16T_KUIT_UtiwakeID"]);
                fstF16T.F16T_LineNo = Convert.ToInt32(item["F16T_LineNo"]);
                fstF16T.F16T_LastIndex = Convert.ToBoolean(item["F16T_LastIndex"]);
                fstF16T.F16T_Post = Convert.ToString(item["F16T_Post"]);
                fstF16T.F16T_Job = Convert.ToString(item["F16T_Job"]);
                fstF16T.F16T_Name = Convert.ToString(item["F16T_Name"]);
                fstF16T.F16T_Relate = Convert.ToString(item["F16T_Relate"]);
                fstF16T.F16T_Address = Convert.ToString(item["F16T_Address"]);
                fstF16T.F16T_Work = Convert.ToString(item["F16T_Work"]);
                fstF16T.F16T_Money = string.IsNullOrEmpty(item["F16T_Money"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Money"]);
                fstF16T.F16T_SyoyoCin = string.IsNullOrEmpty(item["F16T_SyoyoCin"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoCin"]);
                fstF16T.F16T_SyoyoC = string.IsNullOrEmpty(item["F16T_SyoyoC"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoC"]);
                fstF16T.F16T_SyoyoR = string.IsNullOrEmpty(item["F16T_SyoyoR"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_SyoyoR"]);
                fstF16T.F16T_Return = string.IsNullOrEmpty(item["F16T_Return"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Return"]);
                fstF16T.F16T_TotalOut = string.IsNullOrEmpty(item["F16T_TotalOut"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_TotalOut"]);
                fstF16T.F16T_Taisyoku = string.IsNullOrEmpty(item["F16T_Taisyoku"].ToString()) ? 0 : Convert.ToDecimal(item["F16T_Taisyoku"]);
                lstF16T.Add(fstF16T);
            }

            return lstF16T;
        }

        /// <summary>
        /// データベース(UtiwakeDB)へ（取締役賞与手当明細表）を登録する
        /// </summary>
        /// <param name="F16T">取締役賞与手当明細表クラス</param>
        /// <returns></returns>
        public static bool InsertData(F16T F16T)
        {
            // Nothing on the object is checked in this layer, and the DAL's success flag is
            // returned unchanged.
            return F16T_DAL.InsertByUtiwakeID(F16T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役賞与手当明細表）を更新する
        /// </summary>
        /// <param name="F16T">取締役賞与手当明細表クラス</param>
        /// <returns></returns>
        public static bool UpdateByLineNo(F16T F16T)
        {
            // The object is passed on whole, and the boolean result is exactly what the DAL call
            // returns.
            return F16T_DAL.UpdateDataByLineNo(F16T);
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役賞与手当明細表）を削除する
        /// </summary>
        /// <param name="strTblName">テーブル名</param>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            // This true never reaches the caller, because the next line always replaces it with
            // the DAL result.
            bool result = true;
            result = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return result;
        }

        /// <summary>
        /// データベース(UtiwakeDB)から（取締役賞与手当明細表）を削除する
        /// </summary>
        /// <param name="nKDatNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="nLineNo">行Ｎｏ</param>
        /// <returns></returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // A line-number delete that takes no table name, unlike DeleteData; the DAL's boolean
            // is returned directly.
            return F16T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
    }
}
