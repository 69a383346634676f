/*
 * Turns the F12T detail rows of one nKDATNo and nUtiwakeID pair into F12T objects and forwards
 * writes to the data layer. Each reader maps seven columns: the keys and LastIndex without a
 * check, Kind as text, and Date and Money with 0 as the fallback for empty values. GetData first
 * finds the table through KUIT_BLL, GetDataByTableName takes the name from the caller, and
 * GetDataBySort runs the caller's SELECT. Single-line writes go to F12T_DAL, and DeleteData clears
 * a pair through UtiwakeData_DAL.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    public class F12T_BLL
    {
        /// <summary>
        /// 受取利息用情報取得処理。
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>受取利息RECORD</returns>
        public static List<F12T> GetData(Int32 nKDATNo, Int32 nUtiwakeID)
        {
            //テーブル名を得る
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            // An empty table result gives an empty list, never null.
            List<F12T> list = new List<F12T>();

            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F12T F12T = new F12T();
                // These four conversions have no empty check, so a DBNull key or LastIndex throws
                // InvalidCastException.
                F12T.F12T_KDAT_No = Convert.ToInt32(row["F12T_KDAT_No"]);
                F12T.F12T_KUIT_UtiwakeID = Convert.ToInt32(row["F12T_KUIT_UtiwakeID"]);
                F12T.F12T_LineNo = Convert.ToInt32(row["F12T_LineNo"]);
                F12T.F12T_LastIndex = Convert.ToBoolean(row["F12T_LastIndex"]);
                F12T.F12T_Kind = Convert.ToString(row["F12T_Kind"]);
                // Date is kept as an Int32, and DBNull gives 0, so a missing date comes back as 0
                // in the returned object.
                F12T.F12T_Date = (string.IsNullOrEmpty(row["F12T_Date"].ToString()))? 0 : Convert.ToInt32(row["F12T_Date"]);
                // Money falls back to 0m in the same way, and a stored 120.50 is read as 120.50m.
                F12T.F12T_Money = (string.IsNullOrEmpty(row["F12T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F12T_Money"]);
                list.Add(F12T);
            }
            return list;
        }
        /// <summary>
        /// 受取利息内訳情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>受取利息内訳RECORD</returns>
        public static List<F12T> GetDataByTableName(Int32 nKDATNo, Int32 nUtiwakeID, string strTableName)
        {
            List<F12T> list = new List<F12T>();
            // strTableName is used directly, which skips the KUIT_BLL lookup that GetData
            // performs.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F12T F12T = new F12T();
                F12T.F12T_KDAT_No = Convert.ToInt32(row["F12T_KDAT_No"]);
                F12T.F12T_KUIT_UtiwakeID = Convert.ToInt32(row["F12T_KUIT_UtiwakeID"]);
                F12T.F12T_LineNo = Convert.ToInt32(row["F12T_LineNo"]);
                F12T.F12T_LastIndex = Convert.ToBoolean(row["F12T_LastIndex"]);
                F12T.F12T_Kind = Convert.ToString(row["F12T_Kind"]);
                F12T.F12T_Date = (string.IsNullOrEmpty(row["F12T_Date"].ToString()))? 0 : Convert.ToInt32(row["F12T_Date"]);
                F12T.F12T_Money = (string.IsNullOrEmpty(row["F12T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F12T_Money"]);
                list.Add(F12T);
            }
            return list;
        }
        /// <summary>
        /// 指定SQL文で受取利息画面情報取得処理。
        /// 画面ロード時に受取利息明細を取得する処理
        /// １ページ表示分の受取利息明細を取得する
        /// </summary>
        /// <param name="strQuery">SELECT文</param>
        /// <returns>受取利息明細RECORD</returns>
        public static List<F12T> GetDataBySort(string strQuery)
        {
            List<F12T> list = new List<F12T>();
            // The row set, its order and its size come entirely from strQuery, which must return
            // every F12T column read below.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeDataSort(strQuery).Rows)
            {
                F12T F12T = new F12T();
                F12T.F12T_KDAT_No = Convert.ToInt32(row["F12T_KDAT_No"]);
                F12T.F12T_KUIT_UtiwakeID = Convert.ToInt32(row["F12T_KUIT_UtiwakeID"]);
                F12T.F12T_LineNo = Convert.ToInt32(row["F12T_LineNo"]);
                F12T.F12T_LastIndex = Convert.ToBoolean(row["F12T_LastIndex"]);
                F12T.F12T_Kind = Convert.ToString(row["F12T_Kind"]);
                F12T.F12T_Date = (string.IsNullOrEmpty(row["F12T_Date"].ToString()))? 0 : Convert.ToInt32(row["F12T_Date"]);
                F12T.F12T_Money = (string.IsNullOrEmpty(row["F12T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F12T_Money"]);
                list.Add(F12T);
            }
            return list;
        }
        /// <summary>
        /// 受取利息データ追加
        /// </summary>
        /// <param name="F12T">受取利息明細</param>
        /// <returns>処理結果</returns>
        public static bool InsertData(F12T F12T)
        {
            // The F12T_DAL result is returned unchanged.
            return F12T_DAL.InsertByUtiwakeID(F12T);
        }
        /// <summary>
        /// 受取利息明細変更処理。
        /// LineNoで変更するように変更
        /// 2010/05/28
        /// </summary>
        /// <param name="F12T">受取利息明細</param>
        /// <returns>処理結果</returns>
        public static bool UpdateByLineNo(F12T F12T)
        {
            // The F12T object is the only input, so its key fields must be set before the update.
            return F12T_DAL.UpdateDataByLineNo(F12T);
        }
        /// <summary>
        /// 2010/05/28
        /// 受取利息データ削除のためにKDatNo,UtiwakeID,LineNoを引数にするように変更
        /// 受取利息クリア処理。指定内容の受取利息内訳を削除する。
        /// </summary>
        /// <param name="nKDatNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <param name="nLineNo">行番号</param>
        /// <returns>処理結果</returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // This deletes one line by its three keys; the other lines of the pair need DeleteData
            // or separate calls.
            return F12T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// 受取利息明細削除処理。
        /// </summary>
        /// <param name="strTblName">削除対象テーブル名称</param>
        /// <param name="nKDATNo">伝票Ｎｏ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>処理結果</returns>
        public static bool DeleteData(string strTblName, Int32 nKDATNo, Int32 nUtiwakeID)
        {
            bool blDelete = true;
            // This clears the whole nKDATNo and nUtiwakeID pair in strTblName and returns the DAL
            // result.
            blDelete = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return blDelete;
        }
    }
}
