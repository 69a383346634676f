/*
 * Converts the F11T detail rows of one nKDATNo and nUtiwakeID pair from DataRows into F11T objects
 * and hands single-line writes to F11T_DAL. The three readers share one column mapping and differ
 * only in their source: GetData looks up the table through KUIT_BLL, GetDataByTableName uses a
 * table name it is given, and GetDataBySort runs a SELECT it is given. DeleteData goes through
 * UtiwakeData_DAL with an explicit table name, while DeleteByLineNo and the insert and update
 * paths rely on F11T_DAL alone.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    public class F11T_BLL
    {
        /// <summary>
        /// 事前送入用情報取得処理。
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>事前送入RECORD</returns>
        public static List<F11T> GetData(Int32 nKDATNo, Int32 nUtiwakeID)
        {
            //テーブル名を得る
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            // A new list is built on each call and handed to the caller, so changing it has no
            // effect on later reads.
            List<F11T> list = new List<F11T>();
            Decimal dcWork;

            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F11T f11t = new F11T();
                // The integer keys and LastIndex have no empty check, so their columns must not be
                // DBNull.
                f11t.F11T_KDAT_No = Convert.ToInt32(row["F11T_KDAT_No"]);
                f11t.F11T_KUIT_UtiwakeID = Convert.ToInt32(row["F11T_KUIT_UtiwakeID"]);
                f11t.F11T_LineNo = Convert.ToInt32(row["F11T_LineNo"]);
                f11t.F11T_LastIndex = Convert.ToBoolean(row["F11T_LastIndex"]);
                f11t.F11T_Kind = Convert.ToString(row["F11T_Kind"]);
                // Address, Name, Relate, Deal and Number are strings, and Convert.ToString gives
                // an empty string for DBNull, so they need no null check.
                f11t.F11T_Address = Convert.ToString(row["F11T_Address"]);
                f11t.F11T_Name = Convert.ToString(row["F11T_Name"]);
                f11t.F11T_Relate = Convert.ToString(row["F11T_Relate"]);
                // Money is the only numeric column with a fallback: DBNull or empty text becomes
                // 0, while a value such as 300 is kept as 300m.
                dcWork = (string.IsNullOrEmpty(row["F11T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F11T_Money"]);
                f11t.F11T_Money = dcWork;
                f11t.F11T_Deal = Convert.ToString(row["F11T_Deal"]);
                f11t.F11T_Number = Convert.ToString(row["F11T_Number"]);
                list.Add(f11t);
            }
            return list;
        }
        /// <summary>
        /// 事前送入内訳情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>事前送入内訳RECORD</returns>
        public static List<F11T> GetDataByTableName(Int32 nKDATNo, Int32 nUtiwakeID, string strTableName)
        {
            Decimal dcWork;

            List<F11T> list = new List<F11T>();
            // The field mapping is the same as in GetData, and only the source of the table name
            // differs; a table without the F11T columns makes the column indexer throw.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F11T f11t = new F11T();
                f11t.F11T_KDAT_No = Convert.ToInt32(row["F11T_KDAT_No"]);
                f11t.F11T_KUIT_UtiwakeID = Convert.ToInt32(row["F11T_KUIT_UtiwakeID"]);
                f11t.F11T_LineNo = Convert.ToInt32(row["F11T_LineNo"]);
                f11t.F11T_LastIndex = Convert.ToBoolean(row["F11T_LastIndex"]);
                f11t.F11T_Kind = Convert.ToString(row["F11T_Kind"]);
                f11t.F11T_Address = Convert.ToString(row["F11T_Address"]);
                f11t.F11T_Name = Convert.ToString(row["F11T_Name"]);
                f11t.F11T_Relate = Convert.ToString(row["F11T_Relate"]);
                dcWork = (string.IsNullOrEmpty(row["F11T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F11T_Money"]);
                f11t.F11T_Money = dcWork;
                f11t.F11T_Deal = Convert.ToString(row["F11T_Deal"]);
                f11t.F11T_Number = Convert.ToString(row["F11T_Number"]);
                list.Add(f11t);
            }
            return list;
        }
        /// <summary>
        /// 指定SQL文で事前送入画面情報取得処理。
        /// 画面ロード時に事前送入明細を取得する処理
        /// １ページ表示分の事前送入明細を取得する
        /// </summary>
        /// <param name="strQuery">SELECT文</param>
        /// <returns>事前送入明細RECORD</returns>
        public static List<F11T> GetDataBySort(string strQuery)
        {
            Decimal dcWork;


            List<F11T> list = new List<F11T>();
            // The caller's strQuery decides the filtering, the order and the page size, and the
            // list keeps the row order exactly.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeDataSort(strQuery).Rows)
            {
                // The local variable has the same name as its type, and member accesses such as
                // F11T.F11T_Money resolve to this instance.
                F11T F11T = new F11T();
                F11T.F11T_KDAT_No = Convert.ToInt32(row["F11T_KDAT_No"]);
                F11T.F11T_KUIT_UtiwakeID = Convert.ToInt32(row["F11T_KUIT_UtiwakeID"]);
                F11T.F11T_LineNo = Convert.ToInt32(row["F11T_LineNo"]);
                F11T.F11T_LastIndex = Convert.ToBoolean(row["F11T_LastIndex"]);
                F11T.F11T_Kind = Convert.ToString(row["F11T_Kind"]);
                F11T.F11T_Name = Convert.ToString(row["F11T_Name"]);
                F11T.F11T_Address = Convert.ToString(row["F11T_Address"]);
                F11T.F11T_Relate = Convert.ToString(row["F11T_Relate"]);
                dcWork = (string.IsNullOrEmpty(row["F11T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F11T_Money"]);
                F11T.F11T_Money = dcWork;
                F11T.F11T_Deal = Convert.ToString(row["F11T_Deal"]);
                F11T.F11T_Number = Convert.ToString(row["F11T_Number"]);
                list.Add(F11T);
            }


            return list;
        }
        /// <summary>
        /// 事前送入データ追加
        /// </summary>
        /// <param name="F11T">事前送入明細</param>
        /// <returns>処理結果</returns>
        public static bool InsertData(F11T F11T)
        {
            // No validation is done before the insert; the bool comes from F11T_DAL.
            return F11T_DAL.InsertByUtiwakeID(F11T);
        }
        /// <summary>
        /// 事前送入明細変更処理。
        /// LineNoで変更するように変更
        /// 2010/05/28
        /// </summary>
        /// <param name="F11T">事前送入明細</param>
        /// <returns>処理結果</returns>
        public static bool UpdateByLineNo(F11T F11T)
        {
            // All update input travels in the F11T object, so its key fields must be set.
            return F11T_DAL.UpdateDataByLineNo(F11T);
        }
        /// <summary>
        /// 2010/05/28
        /// 事前送入データ削除のためにKDatNo,UtiwakeID,LineNoを引数にするように変更
        /// 事前送入クリア処理。指定内容の事前送入内訳を削除する。
        /// </summary>
        /// <param name="nKDatNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <param name="nLineNo">行番号</param>
        /// <returns>処理結果</returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // This removes only the line that matches all three keys; DeleteData is the call that
            // clears a whole pair.
            return F11T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// 事前送入明細削除処理。
        /// </summary>
        /// <param name="strTblName">削除対象テーブル名称</param>
        /// <param name="nKDATNo">伝票Ｎｏ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>処理結果</returns>
        public static bool DeleteData(string strTblName, Int32 nKDATNo, Int32 nUtiwakeID)
        {
            bool blDelete = true;
            // strTblName must name the table that holds the pair's rows, because no KUIT_BLL
            // lookup is done here.
            blDelete = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return blDelete;
        }
    }
}
