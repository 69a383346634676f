/*
 * Turns KUIT rows fetched through KUIT_DAL into KUIT objects, and offers a few single-value
 * lookups and an update. GetAllKUITInfo converts each row and forces fixed line counts for two
 * UtiwakeIDs. For each row it also asks the DAL whether record numbers apply.
 * GetTableNameByUtiwakeID reads one row's table name. The static methods call KUIT_DAL's static
 * members directly, and the instance methods read KUIT_DAL's static CurDB and KDATNo, so every
 * instance sees the same values.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    /// <summary>
    /// 文章なし区分(KUIT)用ビジネスロジック
    /// </summary>
    public class KUIT_BLL
    {
        /// <summary>
        /// KUITへのデータアクセス用オブジェクト
        /// </summary>
        private KUIT_DAL _KUIT_DAL;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KUIT_BLL()
        {
            _KUIT_DAL = new KUIT_DAL();
        }

        /// <summary>
        /// 指定した科目Noの文章なし区分一覧を返す
        /// </summary>
        /// <param name="nKDAT_No">科目No</param>
        /// <returns></returns>
        public static List<KUIT> GetAllKUITInfo(int nKDAT_No)
        {
            List<KUIT> lstKUIT = new List<KUIT>();
            DataTable dtbl = KUIT_DAL.DetailKUIT_DAL(nKDAT_No, 0);
            // An empty result gives null rather than an empty list, so callers must check for null
            // before iterating.
            if (dtbl.Rows.Count == 0)
            {
                return null;
            }

            foreach (DataRow row in dtbl.Rows)
            {
                KUIT objKUIT = new KUIT();
                objKUIT.KUIT_KDAT_No = Convert.ToInt32(row["KUIT_KDAT_No"]);
                objKUIT.KUIT_UtiwakeID = Convert.ToInt32(row["KUIT_UtiwakeID"]);
                objKUIT.KUIT_EditID = Convert.ToInt32(row["KUIT_EditID"]);
                // A DBNull or empty tax form number becomes 0, because DBNull.ToString() is empty.
                // The other columns are converted directly and are expected to hold values.
                objKUIT.KUIT_ZeiFormNo = Convert.ToInt16(string.IsNullOrEmpty(row["KUIT_ZeiFormNo"].ToString()) ? "0" : row["KUIT_ZeiFormNo"].ToString());
                objKUIT.KUIT_ZeiFormDisp = Convert.ToString(row["KUIT_ZeiFormDisp"]);
                objKUIT.KUIT_TableName = Convert.ToString(row["KUIT_TableName"]);
                objKUIT.KUIT_DetailName = Convert.ToString(row["KUIT_DetailName"]);
                objKUIT.KUIT_UtiwakeName = Convert.ToString(row["KUIT_UtiwakeName"]);
                objKUIT.KUIT_STMT_No = Convert.ToInt16(row["KUIT_STMT_No"]);
                objKUIT.KUIT_MoneySort = Convert.ToBoolean(row["KUIT_MoneySort"]);
                objKUIT.KUIT_TLMT_No = Convert.ToInt16(row["KUIT_TLMT_No"]);
                objKUIT.KUIT_Print = Convert.ToBoolean(row["KUIT_Print"]);
                objKUIT.KUIT_PrintTitle = Convert.ToString(row["KUIT_PrintTitle"]);
                objKUIT.KUIT_AllTotalOPT = Convert.ToBoolean(row["KUIT_AllTotalOPT"]);
                objKUIT.KUIT_MiniTotalOPT = Convert.ToBoolean(row["KUIT_MiniTotalOPT"]);
                objKUIT.KUIT_CrlfOPT = Convert.ToByte(row["KUIT_CrlfOPT"]);
                objKUIT.KUIT_ZeroLineOPT = Convert.ToByte(row["KUIT_ZeroLineOPT"]);
                objKUIT.KUIT_SameLineOPT = Convert.ToByte(row["KUIT_SameLineOPT"]);
                objKUIT.KUIT_MaxLineCnt = Convert.ToInt16(row["KUIT_MaxLineCnt"]);
                objKUIT.KUIT_TotalLine = Convert.ToBoolean(row["KUIT_TotalLine"]);
                objKUIT.KUIT_JiveFormName = Convert.ToString(row["KUIT_JiveFormName"]);

                // Layouts with UtiwakeID 3 and 6 are pinned to 26 and 24 lines whatever value is
                // stored. For example, a stored 30 for ID 3 becomes 26. Other IDs keep the
                // database value.
                switch (objKUIT.KUIT_UtiwakeID)
                {
                    case 3:
                        if (objKUIT.KUIT_MaxLineCnt != 26)
                        {
                            objKUIT.KUIT_MaxLineCnt = 26;
                        }
                        break;
                    case 6:
                        if (objKUIT.KUIT_MaxLineCnt != 24)
                        {
                            objKUIT.KUIT_MaxLineCnt = 24;
                        }
                        break;
                    default:
                        break;
                }
                //レコードナンバー出力機能
                if (KUIT_DAL.CheckRecordNo(objKUIT.KUIT_TableName, objKUIT.KUIT_KDAT_No, objKUIT.KUIT_UtiwakeID))
                {
                    objKUIT.KUIT_RecordNo = 1;
                }
                else
                {
                    objKUIT.KUIT_RecordNo = 0;
                }

                lstKUIT.Add(objKUIT);
            }

            return lstKUIT;
        }

        /// <summary>
        /// 指定した科目Noと内訳IDを持った文章なし区分情報から
        /// テーブル名を返す
        /// </summary>
        /// <param name="nKDATNo">科目No</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static string GetTableNameByUtiwakeID(int nKDATNo, int nUtiwakeID)
        {
            // Expects at least one matching row and returns the table name from the first one; an
            // empty result makes Rows[0] throw.
            return Convert.ToString(KUIT_DAL.DetailKUIT_DAL(nKDATNo, nUtiwakeID).Rows[0]["KUIT_TableName"]);
        }

        public string GetCurDBName()
        {
            return KUIT_DAL.CurDB;
        }

        public int GetKDATNo()
        {
            return KUIT_DAL.KDATNo;
        }

        //レコードナンバー出力機能
        public static bool UpdateKUIT(KUIT kUIT)
        {
            // Passes the whole KUIT object to the DAL and returns its bool unchanged.
            return KUIT_DAL.UpdateKUIT_DAL(kUIT);
        }
    }
}
