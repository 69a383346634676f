/*
 * Reads F81T rows through the F81T type's own static GetF81TData and turns each one into an F81T
 * object. It writes a record back through F81T.SetF81T, together with a flag the caller supplies.
 * The read is keyed by KDAT number and UtiwakeID, and the rows hold a line number, a Kubun byte, a
 * date number and an amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;


namespace AccOpt8BLL
{
    public class F81T_BLL
    {
        #region GetData
        /// <summary>
        /// Select All
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nUtiwakeID"></param>
        /// <returns></returns>
        public static List<AccOpt8DAL.F81T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // An empty DataTable yields an empty list.
            List<AccOpt8DAL.F81T> findListF81T = new List<AccOpt8DAL.F81T>();
            // One variable is reused for every row and assigned before each use.
            Decimal f81Money;
            DataTable dTable = AccOpt8DAL.F81T.GetF81TData(nKDATNo, nUtiwakeID);
            foreach (DataRow dRow in dTable.Rows)
            {
                AccOpt8DAL.F81T F81T = new AccOpt8DAL.F81T();

                F81T.F81T_KDAT_No = Convert.ToInt32(dRow["F81T_KDAT_No"]);
                F81T.F81T_KUIT_UtiwakeID = Convert.ToInt32(dRow["F81T_KUIT_UtiwakeID"]);
                // Convert.ToByte throws OverflowException outside 0–255 and throws on DBNull, so
                // LineNo and Kubun must be small and present.
                F81T.F81T_LineNo = Convert.ToByte(dRow["F81T_LineNo"]);
                F81T.F81T_Kubun = Convert.ToByte(dRow["F81T_Kubun"]);
                // A NULL or empty date becomes 0 rather than throwing.
                F81T.F81T_Date = string.IsNullOrEmpty(dRow["F81T_Date"].ToString()) ? 0 : Convert.ToInt32(dRow["F81T_Date"]);
                // A NULL amount becomes 0; for example, 12000 gives 12000m.
                f81Money = string.IsNullOrEmpty(dRow["F81T_Money"].ToString()) ? 0 : Convert.ToDecimal(dRow["F81T_Money"]);
                F81T.F81T_Money = f81Money;
                findListF81T.Add(F81T);
            }
            return findListF81T;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="F81T"></param>
        /// <returns></returns>
        public static bool InsertF81T(AccOpt8DAL.F81T f81T)
        {
            return false;
        }

        #endregion

        #region Update
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="F81T"></param>
        /// <returns></returns>
        public static bool UpdateF81T(AccOpt8DAL.F81T f81T, bool bRecExist)
        {
            // bRecExist is passed to SetF81T unchanged, and true is returned once SetF81T returns
            // without throwing.
            AccOpt8DAL.F81T.SetF81T(f81T, bRecExist);
            return true;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete All
        /// </summary>
        /// <param name="F81T"></param>
        /// <returns></returns>
        public static bool DeleteF81T(int nKDAT_No, int nKUIT_UtiwakeID, int nKubun, int nLineNo)
        {
            return false;
        }

        #endregion


        #region Detail

        /// <summary>
        /// Detail
        /// </summary>
        /// <param name="nKDAT_No"></param>
        /// <param name="nKUIT_UtiwakeID"></param>
        /// <param name="nKubun"></param>
        /// <param name="nLineNo"></param>
        /// <returns></returns>
        public static AccOpt8DAL.F81T DetailF81T(int nKDAT_No, int nKUIT_UtiwakeID, int nKubun, int nLineNo)
        {
            return null;
        }


        #endregion
    }
}
