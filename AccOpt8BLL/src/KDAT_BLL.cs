/*
 * Loads the header record for one KDAT number from KDAT_DAL into a KDAT object. It returns null
 * when the number has no row.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Security;
using System.Security.Principal;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class KDAT_BLL
    {
        /// <summary>
        /// DetailKDAT
        /// </summary>
        /// <param name="nKDAT_No"></param>
        /// <returns></returns>
        public static AccOpt8DAL.KDAT DetailKDAT(int nKDAT_No)
        {
            DataTable dTable = KDAT_DAL.GetKDATInfoByKDATNo(nKDAT_No);
            if (dTable.Rows.Count == 0)
            {
                // A null result means no row matched; callers must check for it.
                return null;
            }
            AccOpt8DAL.KDAT kDAT = new AccOpt8DAL.KDAT();
            // Each row overwrites the same object, so if several rows return, the last one's
            // values are what the caller gets.
            foreach (DataRow dRow in dTable.Rows)
            {
                kDAT.KDAT_No = Convert.ToInt32(dRow["KDAT_No"]);
                kDAT.KDAT_UseStatus = Convert.ToInt32(dRow["KDAT_UseStatus"]);
                // ASCII encoding gives one byte per character, and any non-ASCII character becomes
                // '?'.
                kDAT.KDAT_DATT_ID = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(dRow["KDAT_DATT_ID"]));
                kDAT.KDAT_KSHT_SaishinName = Convert.ToString(dRow["KDAT_KSHT_SaishinName"]);
                kDAT.KDAT_DATT_KaisyaName = Convert.ToString(dRow["KDAT_DATT_KaisyaName"]);
                kDAT.KDAT_DATT_KishuDate = Convert.ToInt32(dRow["KDAT_DATT_KishuDate"]);
                kDAT.KDAT_DATT_KimatuDate = Convert.ToInt32(dRow["KDAT_DATT_KimatuDate"]);
                kDAT.KDAT_DATT_Kessanki = Convert.ToInt16(dRow["KDAT_DATT_Kessanki"]);
                kDAT.KDAT_DATT_Biko = Convert.ToString(dRow["KDAT_DATT_Biko"]);
                kDAT.KDAT_AccountOffice = Convert.ToString(dRow["KDAT_AccountOffice"]);
            }
            return kDAT;
        }
    }
}
