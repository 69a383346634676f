/*
 * Loads rows for a KDAT number and UtiwakeID into F03T objects and forwards writes to the data
 * layer. The readers share one row mapping but get their table in different ways: through
 * KUIT_BLL, from a table name the caller passes, or from a caller-built query. Each has its own
 * copy of the mapping loop, so edits must touch all three. Single-row changes go to F03T_DAL, and
 * the bulk delete goes to UtiwakeData_DAL.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F03T_BLL
    {
        /// <summary>
        /// Resolves the table name for this KDAT number and UtiwakeID, then reads from that table
        /// with the same keys.
        /// </summary>
        public static List<F03T> GetData(int nKDATNo, int nUtiwakeID)
        {
            var tbName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(tbName, nKDATNo, nUtiwakeID);

            List<F03T> ret = new List<F03T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F03T ins = new F03T();
                // A DBNull in the Int32 or Boolean columns throws. Name, Address, Kind, Tekiyo and
                // Number turn DBNull into an empty string.
                ins.F03T_KDAT_No = Convert.ToInt32(row["F03T_KDAT_No"]);
                ins.F03T_KUIT_UtiwakeID = Convert.ToInt32(row["F03T_KUIT_UtiwakeID"]);
                ins.F03T_LineNo = Convert.ToInt32(row["F03T_LineNo"]);
                ins.F03T_LastIndex = Convert.ToBoolean(row["F03T_LastIndex"]);
                ins.F03T_Name = Convert.ToString(row["F03T_Name"]);
                ins.F03T_Address = Convert.ToString(row["F03T_Address"]);
                ins.F03T_Kind = Convert.ToString(row["F03T_Kind"]);
                // The money value is tested through its string form, so a null cell becomes 0m. A
                // stored 300 becomes 300m, and a non-numeric string throws.
                ins.F03T_Money = string.IsNullOrEmpty(row["F03T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F03T_Money"]);
                ins.F03T_Tekiyo = Convert.ToString(row["F03T_Tekiyo"]);
                ins.F03T_Number = Convert.ToString(row["F03T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// The caller picks the table here. Every F03T_ column named below must exist in it, or the
        /// indexer throws.
        /// </summary>
        public static List<F03T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            List<F03T> ret = new List<F03T>();

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

            foreach (DataRow row in dtUtiwake.Rows)
            {
                F03T ins = new F03T();
                ins.F03T_KDAT_No = Convert.ToInt32(row["F03T_KDAT_No"]);
                ins.F03T_KUIT_UtiwakeID = Convert.ToInt32(row["F03T_KUIT_UtiwakeID"]);
                ins.F03T_LineNo = Convert.ToInt32(row["F03T_LineNo"]);
                ins.F03T_LastIndex = Convert.ToBoolean(row["F03T_LastIndex"]);
                ins.F03T_Name = Convert.ToString(row["F03T_Name"]);
                ins.F03T_Address = Convert.ToString(row["F03T_Address"]);
                ins.F03T_Kind = Convert.ToString(row["F03T_Kind"]);
                ins.F03T_Money = string.IsNullOrEmpty(row["F03T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F03T_Money"]);
                ins.F03T_Tekiyo = Convert.ToString(row["F03T_Tekiyo"]);
                ins.F03T_Number = Convert.ToString(row["F03T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// The query is sent as given. The Kind column is read before Name and Address here, which
        /// makes no difference to the result.
        /// </summary>
        public static List<F03T> GetDataBySort(string strQuery)
        {
            List<F03T> ret = new List<F03T>();
            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F03T ins = new F03T();
                ins.F03T_KDAT_No = Convert.ToInt32(row["F03T_KDAT_No"]);
                ins.F03T_KUIT_UtiwakeID = Convert.ToInt32(row["F03T_KUIT_UtiwakeID"]);
                ins.F03T_LineNo = Convert.ToInt32(row["F03T_LineNo"]);
                ins.F03T_LastIndex = Convert.ToBoolean(row["F03T_LastIndex"]);
                ins.F03T_Kind = Convert.ToString(row["F03T_Kind"]);
                ins.F03T_Name = Convert.ToString(row["F03T_Name"]);
                ins.F03T_Address = Convert.ToString(row["F03T_Address"]);
                ins.F03T_Money = string.IsNullOrEmpty(row["F03T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F03T_Money"]);
                ins.F03T_Tekiyo = Convert.ToString(row["F03T_Tekiyo"]);
                ins.F03T_Number = Convert.ToString(row["F03T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// Passes the object straight to F03T_DAL and returns its bool.
        /// </summary>
        public static bool InsertData(F03T F03T)
        {
            return F03T_DAL.InsertByUtiwakeID(F03T);
        }

        public static bool UpdateByLineNo(F03T F03T)
        {
            return F03T_DAL.UpdateDataByLineNo(F03T);
        }

        /// <summary>
        /// Deletes the one row identified by KDAT number, UtiwakeID and line number.
        /// </summary>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            return F03T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// Deletes all rows for the KDAT number and UtiwakeID in strTblName through
        /// UtiwakeData_DAL. The first true is replaced by the DAL result.
        /// </summary>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool ret = true;

            ret = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return ret;
        }
    }
}
