/*
 * Converts one kind of detail rows between the data layer and callers. Reads come back from
 * UtiwakeData_DAL as a DataTable, and each row is copied field by field into a new F21T object.
 * Insert, update and line deletes go straight to F21T_DAL, and the DAL's bool result is returned.
 * GetData looks up the table name from the KDAT number and UtiwakeID through KUIT_BLL,
 * GetDataByTableName takes the name from the caller, and GetDataBySort runs a whole query. The
 * three readers map the same columns in the same way, so a column added to one needs adding to the
 * other two.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;



namespace AccOpt8BLL
{
    public class F21T_BLL
    {
        #region 取引先データ GetData
        /// <summary>
        /// 取引先データ GetData
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nUtiwakeID"></param>
        /// <returns></returns>
        public static List<AccOpt8DAL.F21T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The physical table is not fixed: its name is looked up from the KDAT number and
            // UtiwakeID, and only then is the read done against it.
            string strTblName = AccOpt8BLL.KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<AccOpt8DAL.F21T> findList1 = new List<AccOpt8DAL.F21T>();

            DataTable D_T = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);
            // A table with no rows gives an empty list, never null.
            foreach (DataRow D_R in D_T.Rows)
            {
                AccOpt8DAL.F21T F21T = new AccOpt8DAL.F21T();
                // Convert.ToInt32 and Convert.ToBoolean throw on DBNull, so these key columns must
                // be filled in every row.
                F21T.F21T_KDAT_No = Convert.ToInt32(D_R["F21T_KDAT_No"]);
                F21T.F21T_KUIT_UtiwakeID = Convert.ToInt32(D_R["F21T_KUIT_UtiwakeID"]);
                F21T.F21T_LineNo = Convert.ToInt32(D_R["F21T_LineNo"]);
                F21T.F21T_LastIndex = Convert.ToBoolean(D_R["F21T_LastIndex"]);

                // Convert.ToString turns DBNull into an empty string, so missing text fields
                // arrive as "" rather than null.
                F21T.F21T_Name = Convert.ToString(D_R["F21T_Name"]);
                F21T.F21T_Address = Convert.ToString(D_R["F21T_Address"]);
                F21T.F21T_Kind = Convert.ToString(D_R["F21T_Kind"]);
                F21T.F21T_Deal = Convert.ToString(D_R["F21T_Deal"]);
                // DBNull.ToString() is empty, so a NULL amount falls back to 0; for example, a
                // NULL cell gives 0, and a cell holding 1500 gives 1500m.
                F21T.F21T_Money = string.IsNullOrEmpty(D_R["F21T_Money"].ToString()) ? 0 : Convert.ToDecimal(D_R["F21T_Money"]);
                F21T.F21T_Number = Convert.ToString(D_R["F21T_Number"]);

                findList1.Add(F21T);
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

        public static List<AccOpt8DAL.F21T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {

            List<AccOpt8DAL.F21T> findListF21T = new List<AccOpt8DAL.F21T>();

            // Same mapping as GetData, but the caller supplies the table name, so no KUIT lookup
            // is made.
            DataTable dt = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dt.Rows)
            {
                AccOpt8DAL.F21T F21T = new AccOpt8DAL.F21T();
                F21T.F21T_KDAT_No = Convert.ToInt32(dr["F21T_KDAT_No"]);
                F21T.F21T_KUIT_UtiwakeID = Convert.ToInt32(dr["F21T_KUIT_UtiwakeID"]);
                F21T.F21T_LineNo = Convert.ToInt32(dr["F21T_LineNo"]);
                F21T.F21T_LastIndex = Convert.ToBoolean(dr["F21T_LastIndex"]);
                F21T.F21T_Name = Convert.ToString(dr["F21T_Name"]);
                F21T.F21T_Address = Convert.ToString(dr["F21T_Address"]);
                F21T.F21T_Kind = Convert.ToString(dr["F21T_Kind"]);
                F21T.F21T_Deal = Convert.ToString(dr["F21T_Deal"]);
                F21T.F21T_Money = string.IsNullOrEmpty(dr["F21T_Money"].ToString()) ? 0 : Convert.ToDecimal(dr["F21T_Money"]);
                F21T.F21T_Number = Convert.ToString(dr["F21T_Number"]);
                findListF21T.Add(F21T);
            }

            return findListF21T;

        }

        #endregion


        #region Get Sort Data By Query

        //Get F21T Data By Sort Order
        public static List<AccOpt8DAL.F21T> GetDataBySort(string strQuery)
        {
            List<AccOpt8DAL.F21T> lstF21T = new List<AccOpt8DAL.F21T>();
            // The query string is run as given, so the list keeps the row order the query returns.
            // Its result must contain every F21T_ column read below, or the DataRow indexer
            // throws.
            DataTable dt = AccOpt8DAL.UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);

            foreach (DataRow dr in dt.Rows)
            {
                AccOpt8DAL.F21T F21T = new AccOpt8DAL.F21T();
                F21T.F21T_KDAT_No = Convert.ToInt32(dr["F21T_KDAT_No"]);
                F21T.F21T_KUIT_UtiwakeID = Convert.ToInt32(dr["F21T_KUIT_UtiwakeID"]);
                F21T.F21T_LineNo = Convert.ToInt32(dr["F21T_LineNo"]);
                F21T.F21T_LastIndex = Convert.ToBoolean(dr["F21T_LastIndex"]);
                F21T.F21T_Kind = Convert.ToString(dr["F21T_Kind"]);
                F21T.F21T_Deal = Convert.ToString(dr["F21T_Deal"]);
                F21T.F21T_Name = Convert.ToString(dr["F21T_Name"]);
                F21T.F21T_Address = Convert.ToString(dr["F21T_Address"]);
                F21T.F21T_Money = string.IsNullOrEmpty(dr["F21T_Money"].ToString()) ? 0 : Convert.ToDecimal(dr["F21T_Money"]);
                F21T.F21T_Number = Convert.ToString(dr["F21T_Number"]);
                lstF21T.Add(F21T);
            }

            return lstF21T;
        }

        #endregion

        #region Insert Data By UtiwakeID

        //Insert Data
        public static bool InsertData(AccOpt8DAL.F21T F21T)
        {
            // The outcome is whatever F21T_DAL reports; nothing is checked or changed here first.
            return AccOpt8DAL.F21T_DAL.InsertByUtiwakeID(F21T);
        }

        #endregion

        #region Update By Line No

        //Update By Line No
        public static bool UpdateByLineNo(AccOpt8DAL.F21T F21T)
        {
            return AccOpt8DAL.F21T_DAL.UpdateDataByLineNo(F21T);
        }

        #endregion

        #region Delete By Line No

        //Delete By Line No
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // Removes one line, found by KDAT number, UtiwakeID and line number. DeleteData below
            // works by table name and takes no line number.
            return AccOpt8DAL.F21T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }

        #endregion

        #region Delete
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool IsSucces = true;
            // The initial true is always overwritten, so the result is exactly what
            // DeleteUtiwakeByUtiwakeID returns.
            IsSucces = AccOpt8DAL.UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return IsSucces;
        }
        #endregion
    }
}
