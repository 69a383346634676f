/*
 * Wraps TLMT_DAL.GetTLMTInfoByTLMT_No, which every method here calls. Item number 0 fetches all
 * rows for an edit ID, and any other number fetches one item. Results come back as TLMT lists,
 * single strings or a row count.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{

    /// <summary>
    /// 項目設定用ビジネスロジック
    /// </summary>
    public static class TLMT_BLL
    {
        /// <summary>
        ///  指定した編集Noの項目設定のリストを返す
        /// </summary>
        /// <param name="nEditID">仕訳区分編集No</param>
        /// <returns></returns>
        public static List<TLMT> LoadTLMT(int nEditID)
        {
            List<TLMT> tLMTList = new List<TLMT>();
            //項目設定Noは０として全件取得する。
            DataTable dtbl = TLMT_DAL.GetTLMTInfoByTLMT_No(nEditID, 0);
            // An empty result returns null, unlike GetTLMTCount, which reports 0 for the same
            // query.
            if (dtbl.Rows.Count == 0)
            {
                return null;
            }

            foreach (DataRow row in dtbl.Rows)
            {
                TLMT objTLMT = new TLMT();
                objTLMT.TLMT_KUIT_EditID = Convert.ToInt32(row["TLMT_KUIT_EditID"]);
                // TLMT_No is narrowed to Int16. The two text columns go through Convert.ToString,
                // which turns DBNull into an empty string.
                objTLMT.TLMT_No = Convert.ToInt16(row["TLMT_No"]);
                objTLMT.TLMT_ListName = Convert.ToString(row["TLMT_ListName"]);
                objTLMT.TLMT_FieldNo = Convert.ToString(row["TLMT_FieldNo"]);
                tLMTList.Add(objTLMT);
            }

            return tLMTList;
        }
        /// <summary>
        /// 指定した編集Noの項目設定No持ったレコードのフィールドNoを返す
        /// </summary>
        /// <param name="nEditID">仕訳区分編集No</param>
        /// <param name="nTLMT_No">項目設定No</param>
        /// <returns></returns>
        public static string GetTLMTFieldNo(int nEditID, Int16 nTLMT_No)
        {
            DataTable dtbl = TLMT_DAL.GetTLMTInfoByTLMT_No(nEditID, nTLMT_No);
            // A missing item gives string.Empty rather than null, so callers cannot tell a missing
            // row from a blank field number.
            if (dtbl.Rows.Count == 0)
            {
                return string.Empty;
            }
            TLMT objTLMT = new TLMT();
            objTLMT.TLMT_FieldNo = Convert.ToString(dtbl.Rows[0]["TLMT_FieldNo"]);
            // Only the first matching row is read; the TLMT object just holds the converted value.
            return objTLMT.TLMT_FieldNo;
        }
        /// <summary>
        /// 指定した編集Noの項目設定No持ったレコードのリスト名を返す
        /// </summary>
        /// <param name="nEditID">仕訳区分編集No</param>
        /// <param name="nTLMT_No">項目設定No</param>
        /// <returns></returns>
        public static string GetTLMTListName(int nEditID, Int16 nTLMT_No)
        {
            DataTable dtbl = TLMT_DAL.GetTLMTInfoByTLMT_No(nEditID, nTLMT_No);
            if (dtbl.Rows.Count == 0)
            {
                return string.Empty;
            }
            TLMT objTLMT = new TLMT();
            objTLMT.TLMT_ListName = Convert.ToString(dtbl.Rows[0]["TLMT_ListName"]);
            return objTLMT.TLMT_ListName;
        }
        /// <summary>
        /// 指定した仕訳区分編集Noの項目数を返す
        /// </summary>
        /// <param name="nEditID">仕訳区分編集No</param>
        /// <returns></returns>
        public static int GetTLMTCount(int nEditID)
        {
            // Counts the rows of the same all-items query that LoadTLMT uses. For example, three
            // item rows for the edit ID give 3.
            return TLMT_DAL.GetTLMTInfoByTLMT_No(nEditID, 0).Rows.Count;
        }
    }
}
