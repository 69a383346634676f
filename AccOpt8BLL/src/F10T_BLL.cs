/*
 * Maps the F10T detail rows of an nKDATNo and nUtiwakeID pair from DataRows to F10T objects and
 * forwards insert, update and delete requests to the data layer. GetData resolves the table
 * through KUIT_BLL, GetDataByTableName takes the table name from the caller, and GetDataBySort
 * runs a SELECT built by the caller. Each of them then fills the same F10T properties from the
 * same columns. Single-line writes use F10T_DAL, and DeleteData clears a whole pair through
 * UtiwakeData_DAL.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    public class F10T_BLL
    {
        /// <summary>
        /// 社システム入力情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns>社明細RECORD</returns>
        public static List<F10T> GetData(Int32 nKDATNo, Int32 nUtiwakeID)
        {
            //テーブル名を得る
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F10T> list = new List<F10T>();
            // dcWork only carries the converted Money value from one statement to the next. It is
            // reassigned on every row, so no value carries over between rows.
            Decimal dcWork;

            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F10T F10T = new F10T();
                // LineNo and LastIndex are converted directly from the row, so a DBNull there
                // stops the whole read with an exception and no partial list is returned.
                F10T.F10T_KDAT_No = Convert.ToInt32(row["F10T_KDAT_No"]);
                F10T.F10T_KUIT_UtiwakeID = Convert.ToInt32(row["F10T_KUIT_UtiwakeID"]);
                F10T.F10T_LineNo = Convert.ToInt32(row["F10T_LineNo"]);
                F10T.F10T_LastIndex = Convert.ToBoolean(row["F10T_LastIndex"]);
                F10T.F10T_Name = Convert.ToString(row["F10T_Name"]);
                F10T.F10T_Address = Convert.ToString(row["F10T_Address"]);
                F10T.F10T_Kind = Convert.ToString(row["F10T_Kind"]);
                // A DBNull Money prints as an empty string and is stored as 0, while a stored 2500
                // is read as 2500m.
                dcWork = (string.IsNullOrEmpty(row["F10T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F10T_Money"]);
                F10T.F10T_Money = dcWork;
                F10T.F10T_Tekiyo = Convert.ToString(row["F10T_Tekiyo"]);
                F10T.F10T_Number = Convert.ToString(row["F10T_Number"]);
                list.Add(F10T);
            }
            return list;

        }
        /// <summary>
        /// 社用内訳情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票番号</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <param name="strTableName">テーブル名</param>
        /// <returns>社明細RECORD</returns>
        public static List<F10T> GetDataByTableName(Int32 nKDATNo, Int32 nUtiwakeID, string strTableName)
        {

            Decimal dcWork;

            List<F10T> list = new List<F10T>();
            // The rows are read directly from strTableName, so the caller must already have
            // resolved the table that GetData would get from KUIT_BLL.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F10T F10T = new F10T();
                F10T.F10T_KDAT_No = Convert.ToInt32(row["F10T_KDAT_No"]);
                F10T.F10T_KUIT_UtiwakeID = Convert.ToInt32(row["F10T_KUIT_UtiwakeID"]);
                F10T.F10T_LineNo = Convert.ToInt32(row["F10T_LineNo"]);
                F10T.F10T_LastIndex = Convert.ToBoolean(row["F10T_LastIndex"]);
                F10T.F10T_Name = Convert.ToString(row["F10T_Name"]);
                F10T.F10T_Address = Convert.ToString(row["F10T_Address"]);
                F10T.F10T_Kind = Convert.ToString(row["F10T_Kind"]);
                dcWork = (string.IsNullOrEmpty(row["F10T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F10T_Money"]);
                F10T.F10T_Money = dcWork;
                F10T.F10T_Tekiyo = Convert.ToString(row["F10T_Tekiyo"]);
                F10T.F10T_Number = Convert.ToString(row["F10T_Number"]);
                list.Add(F10T);
            }
            return list;
        }
        /// <summary>
        /// 指定SQL文で社画面情報取得処理。
        /// 画面ロード時に社明細を取得する処理
        /// １ページ表示分の社明細を取得する
        /// </summary>
        /// <param name="strQuery">SELECT文</param>
        /// <returns>社明細RECORD</returns>
        public static List<F10T> GetDataBySort(string strQuery)
        {
            Decimal dcWork;


            List<F10T> list = new List<F10T>();
            // The rows keep the order that strQuery produces. The query must select every F10T
            // column used here, or the indexer throws.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeDataSort(strQuery).Rows)
            {
                F10T F10T = new F10T();
                F10T.F10T_KDAT_No = Convert.ToInt32(row["F10T_KDAT_No"]);
                F10T.F10T_KUIT_UtiwakeID = Convert.ToInt32(row["F10T_KUIT_UtiwakeID"]);
                F10T.F10T_LineNo = Convert.ToInt32(row["F10T_LineNo"]);
                F10T.F10T_LastIndex = Convert.ToBoolean(row["F10T_LastIndex"]);
                // Kind is read before Name and Address here, unlike in the other readers; the
                // order of these assignments does not change the result.
                F10T.F10T_Kind = Convert.ToString(row["F10T_Kind"]);
                F10T.F10T_Name = Convert.ToString(row["F10T_Name"]);
                F10T.F10T_Address = Convert.ToString(row["F10T_Address"]);
                dcWork = (string.IsNullOrEmpty(row["F10T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F10T_Money"]);
                F10T.F10T_Money = dcWork;
                F10T.F10T_Tekiyo = Convert.ToString(row["F10T_Tekiyo"]);
                F10T.F10T_Number = Convert.ToString(row["F10T_Number"]);
                list.Add(F10T);
            }


            return list;
        }
        /// <summary>
        /// 社システムデータ追加
        /// </summary>
        /// <param name="F10T">社システム明細</param>
        /// <returns>処理結果</returns>
        public static bool InsertData(F10T F10T)
        {
            // The object is passed through unchanged and the DAL's result is returned.
            return F10T_DAL.InsertByUtiwakeID(F10T);
        }
        /// <summary>
        /// 社システム明細変更処理。
        /// LineNoで変更するように変更
        /// 2010/05/28
        /// </summary>
        /// <param name="F10T">社システム明細</param>
        /// <returns>処理結果</returns>
        public static bool UpdateByLineNo(F10T F10T)
        {
            // The F10T object is the only input to the update, so its key fields must be set.
            return F10T_DAL.UpdateDataByLineNo(F10T);
        }
        /// <summary>
        /// 2010/05/28
        /// 社システムデータ削除のためにKDatNo,UtiwakeID,LineNoを引数にするように変更
        /// 社システムクリア処理。指定内容の社システム内訳を削除する。
        /// </summary>
        /// <param name="nKDatNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <param name="nLineNo">行番号</param>
        /// <returns>処理結果</returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // This targets one line by all three keys; to remove every line of a pair, use
            // DeleteData.
            return F10T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// 社システム明細削除処理。
        /// </summary>
        /// <param name="strTblName">削除対象テーブル名称</param>
        /// <param name="nKDATNo">伝票Ｎｏ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>処理結果</returns>
        public static bool DeleteData(string strTblName, Int32 nKDATNo, Int32 nUtiwakeID)
        {
            bool blDelete = true;
            // This deletes by pair in the named table and returns the DAL result as it is.
            blDelete = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return blDelete;
        }
    }
}
