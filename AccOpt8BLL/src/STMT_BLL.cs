/*
 * Reads aggregation-setting rows through STMT_DAL's static queries. It returns them either as a
 * list of STMT objects or as a single field-number string.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// 集計設定用ビジネスロジック
    /// </summary>
    public class STMT_BLL
    {
        /// <summary>
        /// STMTへのデータアクセス用オブジェクト
        /// </summary>
        private STMT_DAL _STMT_DAL;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public STMT_BLL()
        {
            _STMT_DAL = new STMT_DAL();
        }
        /// <summary>
        /// 指定した仕訳区分編集Noの集計設定のリストを返す
        /// </summary>
        /// <param name="nSTMT_KUIT_EditID">仕訳区分編集No</param>
        /// <returns></returns>
        public static List<STMT> GetAllSTMTInfo(int nSTMT_KUIT_EditID)
        {
            List<STMT> lstSTMT = new List<STMT>();
            DataTable dtbl = STMT_DAL.DetailSTMT_DAL(nSTMT_KUIT_EditID);
            // No rows gives null instead of an empty list. Otherwise there is one STMT per row, in
            // the order the DAL returns them.
            if (dtbl.Rows.Count == 0)
            {
                return null;
            }

            foreach (DataRow row in dtbl.Rows)
            {
                STMT objSTMT = new STMT();
                objSTMT.STMT_KUIT_EditID = Convert.ToInt32(row["STMT_KUIT_EditID"]);
                objSTMT.STMT_SortNo = Convert.ToInt16(row["STMT_SortNo"]);
                objSTMT.STMT_SortTitle = Convert.ToString(row["STMT_SortTitle"]);
                objSTMT.STMT_FieldNo = Convert.ToString(row["STMT_FieldNo"]);
                objSTMT.STMT_CurFieldBit = Convert.ToBoolean(row["STMT_CurFieldBit"]);
                lstSTMT.Add(objSTMT);
            }

            return lstSTMT;
        }
        /// <summary>
        /// 指定した並び順の集計設定のフィールドNoを返す
        /// </summary>
        /// <param name="nSTMT_KUIT_EditID">仕訳区分編集No</param>
        /// <param name="nSTMT_SortNo">並び順</param>
        /// <returns></returns>
        public static string GetFieldNoBySortNo(int nSTMT_KUIT_EditID, int nSTMT_SortNo)
        {
            // Expects a row for the given edit ID and sort number. Only the first row's
            // STMT_FieldNo is used, and an empty result makes Rows[0] throw.
            return Convert.ToString(STMT_DAL.DetailSTMT_DALBySortNo(nSTMT_KUIT_EditID, nSTMT_SortNo).Rows[0]["STMT_FieldNo"]);
        }
    }
}
