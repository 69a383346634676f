/*
 * Maps F22T detail rows between the data layer and callers, in the same way the F21T layer does.
 * Rows are read through UtiwakeData_DAL and copied into F22T objects, with Item, Kind, Money and
 * Tekiyo as the payload. Writes go to F22T_DAL, and its bool results are passed back unchanged.
 * GetData finds the table name through KUIT_BLL before reading. GetDataByTableName uses a name
 * from the caller, and GetDataBySort runs a caller-built query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;


namespace AccOpt8BLL
{
    public class F22T_BLL
    {
        #region 取引先データ GetData
        /// <summary>
        /// 取引先データ GetData
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nUtiwakeID"></param>
        /// <returns></returns>
        public static List<AccOpt8DAL.F22T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The table name comes from the KDAT number and UtiwakeID, so a pair with no KUIT
            // entry leaves the read below to deal with whatever name comes back.
            string strTblName = AccOpt8BLL.KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<AccOpt8DAL.F22T> findList1 = new List<AccOpt8DAL.F22T>();

            DataTable D_T = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);
            foreach (DataRow D_R in D_T.Rows)
            {
                AccOpt8DAL.F22T F22T = new AccOpt8DAL.F22T();
                // The key columns use Convert.ToInt32 and Convert.ToBoolean, which throw on
                // DBNull, so every row needs values in them.
                F22T.F22T_KDAT_No = Convert.ToInt32(D_R["F22T_KDAT_No"]);
                F22T.F22T_KUIT_UtiwakeID = Convert.ToInt32(D_R["F22T_KUIT_UtiwakeID"]);
                F22T.F22T_LineNo = Convert.ToInt32(D_R["F22T_LineNo"]);
                F22T.F22T_LastIndex = Convert.ToBoolean(D_R["F22T_LastIndex"]);

                F22T.F22T_Item = Convert.ToString(D_R["F22T_Item"]);
                F22T.F22T_Kind = Convert.ToString(D_R["F22T_Kind"]);
                // A NULL or empty amount gives an empty ToString() and becomes 0; a value such as
                // 250.5 becomes 250.5m.
                F22T.F22T_Money = string.IsNullOrEmpty(D_R["F22T_Money"].ToString()) ? 0 : Convert.ToDecimal(D_R["F22T_Money"]);
                // Convert.ToString maps a NULL Tekiyo to "", not null.
                F22T.F22T_Tekiyo = Convert.ToString(D_R["F22T_Tekiyo"]);

                findList1.Add(F22T);
            }
            return findList1;
        }

        #endregion

        #region Get Table By TableName GetDataByTableName

        /// <summary>
        /// 取引先情報
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nUtiwakeID"></param>
        /// <returns></returns>

        public static List<AccOpt8DAL.F22T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {

            List<AccOpt8DAL.F22T> findListF22T = new List<AccOpt8DAL.F22T>();

            DataTable dt = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dt.Rows)
            {
                AccOpt8DAL.F22T F22T = new AccOpt8DAL.F22T();
                F22T.F22T_KDAT_No = Convert.ToInt32(dr["F22T_KDAT_No"]);
                F22T.F22T_KUIT_UtiwakeID = Convert.ToInt32(dr["F22T_KUIT_UtiwakeID"]);
                F22T.F22T_LineNo = Convert.ToInt32(dr["F22T_LineNo"]);
                F22T.F22T_LastIndex = Convert.ToBoolean(dr["F22T_LastIndex"]);
                F22T.F22T_Item = Convert.ToString(dr["F22T_Item"]);
                F22T.F22T_Kind = Convert.ToString(dr["F22T_Kind"]);
                F22T.F22T_Money = string.IsNullOrEmpty(dr["F22T_Money"].ToString()) ? 0 : Convert.ToDecimal(dr["F22T_Money"]);
                F22T.F22T_Tekiyo = Convert.ToString(dr["F22T_Tekiyo"]);
                findListF22T.Add(F22T);
            }

            return findListF22T;

        }

        #endregion


        #region Get Sort Data By Query

        //Get F22T Data By Sort Order
        public static List<AccOpt8DAL.F22T> GetDataBySort(string strQuery)
        {
            List<AccOpt8DAL.F22T> lstF22T = new List<AccOpt8DAL.F22T>();
            // The query runs as passed, and row order is whatever it yields. The result must carry
            // all the F22T_ columns read below, or the indexer throws.
            DataTable dt = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);

            foreach (DataRow dr in dt.Rows)
            {
                AccOpt8DAL.F22T F22T = new AccOpt8DAL.F22T();

                F22T.F22T_KDAT_No = Convert.ToInt32(dr["F22T_KDAT_No"]);
                F22T.F22T_KUIT_UtiwakeID = Convert.ToInt32(dr["F22T_KUIT_UtiwakeID"]);
                F22T.F22T_LineNo = Convert.ToInt32(dr["F22T_LineNo"]);
                F22T.F22T_LastIndex = Convert.ToBoolean(dr["F22T_LastIndex"]);
                F22T.F22T_Kind = Convert.ToString(dr["F22T_Kind"]);
                F22T.F22T_Item = Convert.ToString(dr["F22T_Item"]);
                F22T.F22T_Money = string.IsNullOrEmpty(dr["F22T_Money"].ToString()) ? 0 : Convert.ToDecimal(dr["F22T_Money"]);
                F22T.F22T_Tekiyo = Convert.ToString(dr["F22T_Tekiyo"]);
                lstF22T.Add(F22T);
            }

            return lstF22T;
        }

        #endregion

        #region Insert Data By UtiwakeID

        //Insert Data
        public static bool InsertData(AccOpt8DAL.F22T F22T)
        {
            // Returns the DAL's bool as is.
            return AccOpt8DAL.F22T_DAL.InsertByUtiwakeID(F22T);
        }

        #endregion

        #region Update By Line No

        //Update By Line No
        public static bool UpdateByLineNo(AccOpt8DAL.F22T F22T)
        {
            return AccOpt8DAL.F22T_DAL.UpdateDataByLineNo(F22T);
        }

        #endregion

        #region Delete By Line No

        //Delete By Line No
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // Deletes the single line matching all three keys.
            return AccOpt8DAL.F22T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }

        #endregion

        #region Delete
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool IsSucces = true;
            // The starting true never survives, because the DAL result replaces it.
            IsSucces = AccOpt8DAL.UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return IsSucces;
        }
        #endregion
    }
}
