/*
 * Reads and writes the F09T detail rows of one nKDATNo and nUtiwakeID pair. Each DataRow that
 * UtiwakeData_DAL returns becomes an F09T object, and single-line insert, update and delete go to
 * F09T_DAL. The three readers differ only in where the rows come from: GetData asks KUIT_BLL for
 * the table name, GetDataByTableName uses a name the caller already holds, and GetDataBySort runs
 * a full SELECT from the caller. All three map the columns the same way, so a column change must
 * be made in each. DeleteData removes every row of the pair through UtiwakeData_DAL.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// The class has no fields and only static methods, so no state is shared between calls and
    /// they can be made in any order.
    /// </summary>
    public class F09T_BLL
    {
        /// <summary>
        /// 手形データ用F09Tテーブルからデータを取得する
        /// Table名は伝票番号から計算して取る。データコンテキストは利用しない。
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns>該当データを表す明細List</returns>
        public static List<F09T> GetData(Int32 nKDATNo, Int32 nUtiwakeID)
        {
            //テーブル名を得る
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F09T> list = new List<F09T>();
            // The rows come from whichever table KUIT_BLL named, so every column read below must
            // exist in it; a missing column makes the DataRow indexer throw ArgumentException.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F09T F09T = new F09T();
                // The key columns and the LastIndex flag are converted without an empty check, so
                // a DBNull in any of them throws InvalidCastException instead of giving a default.
                F09T.F09T_KDAT_No = Convert.ToInt32(row["F09T_KDAT_No"]);
                F09T.F09T_KUIT_UtiwakeID = Convert.ToInt32(row["F09T_KUIT_UtiwakeID"]);
                F09T.F09T_LineNo = Convert.ToInt32(row["F09T_LineNo"]);
                F09T.F09T_LastIndex = Convert.ToBoolean(row["F09T_LastIndex"]);
                // Text columns go through Convert.ToString, which turns DBNull into an empty
                // string, so these properties are not set to null from the database.
                F09T.F09T_Kind = Convert.ToString(row["F09T_Kind"]);
                F09T.F09T_Drawer = Convert.ToString(row["F09T_Drawer"]);
                // DBNull.ToString() is empty, so a null DrawDate is stored as 0. A stored value of
                // 7 passes the check and is read as 7.
                F09T.F09T_DrawDate = (string.IsNullOrEmpty(row["F09T_DrawDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_DrawDate"]);
                F09T.F09T_PayDate = (string.IsNullOrEmpty(row["F09T_PayDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_PayDate"]);
                F09T.F09T_Bank = Convert.ToString(row["F09T_Bank"]);
                F09T.F09T_Branch = Convert.ToString(row["F09T_Branch"]);
                // Money uses the same empty test, so DBNull becomes 0m, while a stored 1500
                // becomes 1500m; non-numeric text would still make Convert.ToDecimal throw
                // FormatException.
                F09T.F09T_Money = (string.IsNullOrEmpty(row["F09T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F09T_Money"]);
                F09T.F09T_Tekiyo = Convert.ToString(row["F09T_Tekiyo"]);
                F09T.F09T_Number = Convert.ToString(row["F09T_Number"]);
                list.Add(F09T);
            }
            return list;

        }
        /// <summary>
        /// 手形用内訳情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strTableName">テーブル名</param>
        /// <returns>手形明細RECORD</returns>
        public static List<F09T> GetDataByTableName(Int32 nKDATNo, Int32 nUtiwakeID, string strTableName)
        {
            // This applies the same mapping as GetData but uses strTableName as given, which skips
            // the KUIT_BLL lookup when the caller already knows the table.
            List<F09T> list = new List<F09T>();
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F09T F09T = new F09T();
                F09T.F09T_KDAT_No = Convert.ToInt32(row["F09T_KDAT_No"]);
                F09T.F09T_KUIT_UtiwakeID = Convert.ToInt32(row["F09T_KUIT_UtiwakeID"]);
                F09T.F09T_LineNo = Convert.ToInt32(row["F09T_LineNo"]);
                F09T.F09T_LastIndex = Convert.ToBoolean(row["F09T_LastIndex"]);
                F09T.F09T_Kind = Convert.ToString(row["F09T_Kind"]);
                F09T.F09T_Drawer = Convert.ToString(row["F09T_Drawer"]);
                F09T.F09T_DrawDate = (string.IsNullOrEmpty(row["F09T_DrawDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_DrawDate"]);
                F09T.F09T_PayDate = (string.IsNullOrEmpty(row["F09T_PayDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_PayDate"]);
                F09T.F09T_Bank = Convert.ToString(row["F09T_Bank"]);
                F09T.F09T_Branch = Convert.ToString(row["F09T_Branch"]);
                F09T.F09T_Money = (string.IsNullOrEmpty(row["F09T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F09T_Money"]);
                F09T.F09T_Tekiyo = Convert.ToString(row["F09T_Tekiyo"]);
                F09T.F09T_Number = Convert.ToString(row["F09T_Number"]);
                list.Add(F09T);
            }

            return list;
        }
        /// <summary>
        /// 指定SQL文で手形画面情報取得処理。
        /// 画面ロード時に手形明細を取得する処理
        /// １ページ表示分の手形明細を取得する
        /// </summary>
        /// <param name="strQuery">SELECT文</param>
        /// <returns>手形明細RECORD</returns>
        public static List<F09T> GetDataBySort(string strQuery)
        {
            List<F09T> list = new List<F09T>();
            // strQuery is passed unchanged to UtiwakeData_DAL.GetUtiwakeDataSort, so its ORDER BY
            // and any row limit set the order and length of the list; the SELECT must return every
            // F09T column read below.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeDataSort(strQuery).Rows)
            {
                F09T F09T = new F09T();
                F09T.F09T_KDAT_No = Convert.ToInt32(row["F09T_KDAT_No"]);
                F09T.F09T_KUIT_UtiwakeID = Convert.ToInt32(row["F09T_KUIT_UtiwakeID"]);
                F09T.F09T_LineNo = Convert.ToInt32(row["F09T_LineNo"]);
                F09T.F09T_LastIndex = Convert.ToBoolean(row["F09T_LastIndex"]);
                F09T.F09T_Kind = Convert.ToString(row["F09T_Kind"]);
                F09T.F09T_Drawer = Convert.ToString(row["F09T_Drawer"]);
                F09T.F09T_DrawDate = (string.IsNullOrEmpty(row["F09T_DrawDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_DrawDate"]);
                F09T.F09T_PayDate = (string.IsNullOrEmpty(row["F09T_PayDate"].ToString()))? 0 : Convert.ToInt32(row["F09T_PayDate"]);
                F09T.F09T_Bank = Convert.ToString(row["F09T_Bank"]);
                F09T.F09T_Branch = Convert.ToString(row["F09T_Branch"]);
                F09T.F09T_Money = (string.IsNullOrEmpty(row["F09T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F09T_Money"]);
                F09T.F09T_Tekiyo = Convert.ToString(row["F09T_Tekiyo"]);
                F09T.F09T_Number = Convert.ToString(row["F09T_Number"]);
                list.Add(F09T);
            }


            return list;
        }
        /// <summary>
        /// 手形データ追加
        /// </summary>
        /// <param name="F09T">手形明細</param>
        /// <returns>処理結果</returns>
        public static bool InsertData(F09T F09T)
        {
            // The method returns whatever F09T_DAL.InsertByUtiwakeID reports and does no checks of
            // its own.
            return F09T_DAL.InsertByUtiwakeID(F09T);
        }
        /// <summary>
        /// 手形明細変更処理。
        /// LineNoで変更するように変更
        /// 2010/05/28
        /// </summary>
        /// <param name="F09T">手形明細</param>
        /// <returns>処理結果</returns>
        public static bool UpdateByLineNo(F09T F09T)
        {
            // The F09T object is the only thing passed to F09T_DAL.UpdateDataByLineNo, so its key
            // fields must be filled in before the call.
            return F09T_DAL.UpdateDataByLineNo(F09T);
        }
        /// <summary>
        /// 手形明細削除処理。
        /// </summary>
        /// <param name="strTblName">削除対象テーブル名称</param>
        /// <param name="nKDATNo">伝票Ｎｏ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>処理結果</returns>
        public static bool DeleteData(string strTblName, Int32 nKDATNo, Int32 nUtiwakeID)
        {
            bool blDelete = true;
            // This removes the rows of the nKDATNo and nUtiwakeID pair in strTblName as a whole,
            // unlike DeleteByLineNo, which targets one line. The value returned is the DAL's
            // result.
            blDelete = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return blDelete;
        }
        /// <summary>
        /// 2010/05/28
        /// 手形データ削除のためにKDatNo,UtiwakeID,LineNoを引数にするように変更
        /// 手形クリア処理。指定内容の手形内訳を削除する。
        /// </summary>
        /// <param name="nKDatNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <param name="nLineNo">行番号</param>
        /// <returns>処理結果</returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // This deletes a single line identified by all three keys through F09T_DAL, and no
            // table name is passed, unlike DeleteData.
            return F09T_DAL.DeleteDataByLineNo(nKDatNo,nUtiwakeID,nLineNo);
        }
    }
}
