/*
 * Reads F82T rows through the F82T type's static GetF82TData and builds one F82T object per row.
 * Each object carries the keys, a Kubun byte, and two amounts, Total and TotalIn. It writes a
 * record back through F82T.SetF82T, with a flag from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class F82T_BLL
    {

        #region GetData
        /// <summary>
        /// Select All
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nUtiwakeID"></param>
        /// <returns></returns>
        public static List<AccOpt8DAL.F82T> GetData(int nKDATNo, int nUtiwakeID)
        {
            List<AccOpt8DAL.F82T> findListF82T = new List<AccOpt8DAL.F82T>();
            // One variable carries each amount in turn; it is reassigned before every use, so
            // Total and TotalIn do not leak into each other.
            Decimal f82Money;
            DataTable dTable = AccOpt8DAL.F82T.GetF82TData(nKDATNo, nUtiwakeID);
            foreach (DataRow dRow in dTable.Rows)
            {
                AccOpt8DAL.F82T F82T = new AccOpt8DAL.F82T();

                F82T.F82T_KDAT_No = Convert.ToInt32(dRow["F82T_KDAT_No"]);
                F82T.F82T_KUIT_UtiwakeID = Convert.ToInt32(dRow["F82T_KUIT_UtiwakeID"]);
                // Convert.ToByte throws on DBNull or on values above 255.
                F82T.F82T_Kubun = Convert.ToByte(dRow["F82T_Kubun"]);
                // A NULL Total becomes 0; a Total of 3000 gives 3000m.
                f82Money = string.IsNullOrEmpty(dRow["F82T_Total"].ToString()) ? 0 : Convert.ToDecimal(dRow["F82T_Total"]);
                F82T.F82T_Total = f82Money;
                // TotalIn gets the same NULL-to-0 rule, taken on its own from Total.
                f82Money = string.IsNullOrEmpty(dRow["F82T_TotalIn"].ToString()) ? 0 : Convert.ToDecimal(dRow["F82T_TotalIn"]);
                F82T.F82T_TotalIn = f82Money;
                findListF82T.Add(F82T);
            }
            return findListF82T;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="F82T"></param>
        /// <returns></returns>
        public static bool InsertF82T(AccOpt8DAL.F82T f82T)
        {
            return false;
        }

        #endregion

        #region Update
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="F82T"></param>
        /// <returns></returns>
        public static bool UpdateF82T(AccOpt8DAL.F82T f82T, bool bRecExist)
        {
            // The flag is forwarded as is, and true is returned whenever SetF82T does not throw.
            AccOpt8DAL.F82T.SetF82T(f82T, bRecExist);
            return true;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete All
        /// </summary>
        /// <param name="F82T"></param>
        /// <returns></returns>
        public static bool DeleteF82T(int nKDAT_No, int nKUIT_UtiwakeID, int nKubun)
        {
            return false;
        }

        #endregion


        #region Detail

        /// <summary>
        ///  Detail
        /// </summary>
        /// <param name="nKDAT_No"></param>
        /// <param name="nKUIT_UtiwakeID"></param>
        /// <param name="nKubun"></param>
        /// <returns></returns>
        public static AccOpt8DAL.F82T DetailF82T(int nKDAT_No, int nKUIT_UtiwakeID, int nKubun)
        {
            return null;
        }

        #endregion


    }
}
