/*
 * Maps the F13T detail rows of one nKDATNo and nUtiwakeID pair from DataRows to F13T objects and
 * routes writes to the data layer. Besides the keys and text columns, each row carries two Decimal
 * amounts, Money and Interst, and a Double Rate, and each of these becomes 0 when its column is
 * empty. GetData resolves the table with KUIT_BLL, GetDataByTableName uses the caller's table
 * name, and GetDataBySort runs the caller's SELECT; all three fill the same properties.
 * Single-line insert, update and delete use F13T_DAL, and DeleteData removes a whole pair through
 * UtiwakeData_DAL.
 */
using System;
using System.Collections.Generic;
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    public class F13T_BLL
    {
        /// <summary>
        /// 借入金用情報取得処理。
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>借入金明細RECORD</returns>
        public static List<F13T> GetData(Int32 nKDATNo, Int32 nUtiwakeID)
        {
            //テーブル名を得る
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F13T> list = new List<F13T>();
            // dbWork holds the Rate as a Double and dcWork holds each Decimal amount in turn; both
            // are overwritten on every row.
            Double dbWork;
            Decimal dcWork;

            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F13T F13T = new F13T();
                // The keys and LastIndex are not guarded, so a DBNull in them aborts the read with
                // an exception.
                F13T.F13T_KDAT_No = Convert.ToInt32(row["F13T_KDAT_No"]);
                F13T.F13T_KUIT_UtiwakeID = Convert.ToInt32(row["F13T_KUIT_UtiwakeID"]);
                F13T.F13T_LineNo = Convert.ToInt32(row["F13T_LineNo"]);
                F13T.F13T_LastIndex = Convert.ToBoolean(row["F13T_LastIndex"]);
                F13T.F13T_Name = Convert.ToString(row["F13T_Name"]);
                F13T.F13T_Address = Convert.ToString(row["F13T_Address"]);
                F13T.F13T_Relate = Convert.ToString(row["F13T_Relate"]);
                F13T.F13T_Kind = Convert.ToString(row["F13T_Kind"]);
                // dcWork is first set to Money and then reused for Interst. Each value is stored
                // on the object before dcWork is overwritten, so the order of each
                // assign-then-store pair matters.
                dcWork = (string.IsNullOrEmpty(row["F13T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Money"]);
                F13T.F13T_Money = dcWork;
                dcWork = (string.IsNullOrEmpty(row["F13T_Interst"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Interst"]);
                F13T.F13T_Interst = dcWork;
                // Rate is read as a Double rather than a Decimal, so a value such as 0.1 has no
                // exact form after conversion; DBNull gives 0.
                dbWork = (string.IsNullOrEmpty(row["F13T_Rate"].ToString()))? 0 : Convert.ToDouble(row["F13T_Rate"]);
                F13T.F13T_Rate = dbWork;
                // Tanpo is text, so a DBNull becomes an empty string.
                F13T.F13T_Tanpo = Convert.ToString(row["F13T_Tanpo"]);
                list.Add(F13T);
            }
            return list;

        }
        /// <summary>
        /// 借入金内訳情報取得処理
        /// </summary>
        /// <param name="nKDATNo">伝票ＮＯ</param>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>借入金内訳RECORD</returns>
        public static List<F13T> GetDataByTableName(Int32 nKDATNo, Int32 nUtiwakeID, string strTableName)
        {
            List<F13T> list = new List<F13T>();
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID).Rows)
            {
                F13T F13T = new F13T();
                F13T.F13T_KDAT_No = Convert.ToInt32(row["F13T_KDAT_No"]);
                F13T.F13T_KUIT_UtiwakeID = Convert.ToInt32(row["F13T_KUIT_UtiwakeID"]);
                F13T.F13T_LineNo = Convert.ToInt32(row["F13T_LineNo"]);
                F13T.F13T_LastIndex = Convert.ToBoolean(row["F13T_LastIndex"]);
                F13T.F13T_Name = Convert.ToString(row["F13T_Name"]);
                F13T.F13T_Address = Convert.ToString(row["F13T_Address"]);
                F13T.F13T_Relate = Convert.ToString(row["F13T_Relate"]);
                F13T.F13T_Kind = Convert.ToString(row["F13T_Kind"]);
                // These are the same conversions as in GetData, written inline without the work
                // variables, and they give identical results.
                F13T.F13T_Money = (string.IsNullOrEmpty(row["F13T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Money"]);
                F13T.F13T_Interst = (string.IsNullOrEmpty(row["F13T_Interst"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Interst"]);
                F13T.F13T_Rate = (string.IsNullOrEmpty(row["F13T_Rate"].ToString()))? 0 : Convert.ToDouble(row["F13T_Rate"]);
                F13T.F13T_Tanpo = Convert.ToString(row["F13T_Tanpo"]);
                list.Add(F13T);
            }
            return list;

        }
        /// <summary>
        /// 指定SQL文で借入金画面情報取得処理。
        /// 画面ロード時に借入金明細を取得する処理
        /// １ページ表示分の借入金明細を取得する
        /// </summary>
        /// <param name="strQuery">SELECT文</param>
        /// <returns>借入金明細RECORD</returns>
        public static List<F13T> GetDataBySort(string strQuery)
        {
            List<F13T> list = new List<F13T>();
            // strQuery controls which rows come back and in what order, and it must select every
            // F13T column read here, including Interst and Rate.
            foreach (DataRow row in UtiwakeData_DAL.GetUtiwakeDataSort(strQuery).Rows)
            {
                F13T F13T = new F13T();
                F13T.F13T_KDAT_No = Convert.ToInt32(row["F13T_KDAT_No"]);
                F13T.F13T_KUIT_UtiwakeID = Convert.ToInt32(row["F13T_KUIT_UtiwakeID"]);
                F13T.F13T_LineNo = Convert.ToInt32(row["F13T_LineNo"]);
                F13T.F13T_LastIndex = Convert.ToBoolean(row["F13T_LastIndex"]);
                F13T.F13T_Kind = Convert.ToString(row["F13T_Kind"]);
                F13T.F13T_Name = Convert.ToString(row["F13T_Name"]);
                F13T.F13T_Address = Convert.ToString(row["F13T_Address"]);
                F13T.F13T_Relate = Convert.ToString(row["F13T_Relate"]);
                F13T.F13T_Money = (string.IsNullOrEmpty(row["F13T_Money"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Money"]);
                F13T.F13T_Interst = (string.IsNullOrEmpty(row["F13T_Interst"].ToString()))? 0 : Convert.ToDecimal(row["F13T_Interst"]);
                F13T.F13T_Rate = (string.IsNullOrEmpty(row["F13T_Rate"].ToString()))? 0 : Convert.ToDouble(row["F13T_Rate"]);
                F13T.F13T_Tanpo = Convert.ToString(row["F13T_Tanpo"]);
                list.Add(F13T);
            }
            return list;
        }
        /// <summary>
        /// 借入金データ追加
        /// </summary>
        /// <param name="F13T">借入金明細</param>
        /// <returns>処理結果</returns>
        public static bool InsertData(F13T F13T)
        {
            // The method returns whatever F13T_DAL.InsertByUtiwakeID reports.
            return F13T_DAL.InsertByUtiwakeID(F13T);
        }
        /// <summary>
        /// 借入金明細変更処理。
        /// LineNoで変更するように変更
        /// 2010/05/28
        /// </summary>
        /// <param name="F13T">借入金明細</param>
        /// <returns>処理結果</returns>
        public static bool UpdateByLineNo(F13T F13T)
        {
            // The F13T object is the update's only input, so its key fields must be set.
            return F13T_DAL.UpdateDataByLineNo(F13T);
        }
        /// <summary>
        /// 2010/05/28
        /// 借入金データ削除のためにKDatNo,UtiwakeID,LineNoを引数にするように変更
        /// 借入金クリア処理。指定内容の借入金内訳を削除する。
        /// </summary>
        /// <param name="nKDatNo">伝票ＮＯ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <param name="nLineNo">行番号</param>
        /// <returns>処理結果</returns>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // This removes a single line by all three keys; use DeleteData to clear the whole
            // pair.
            return F13T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// 借入金明細削除処理。
        /// </summary>
        /// <param name="strTblName">削除対象テーブル名称</param>
        /// <param name="nKDATNo">伝票Ｎｏ</param>
        /// <param name="nUtiwakeID">内訳ＩＤ</param>
        /// <returns>処理結果</returns>
        public static bool DeleteData(string strTblName, Int32 nKDATNo, Int32 nUtiwakeID)
        {
            bool blDelete = true;
            // strTblName must be the table that holds the pair, because no lookup through KUIT_BLL
            // is done here.
            blDelete = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return blDelete;
        }
    }
}
