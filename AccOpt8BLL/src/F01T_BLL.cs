/*
 * Reads rows for a KDAT number and UtiwakeID into F01T objects, and passes inserts, updates and
 * deletes to the data layer. The three readers differ only in where their DataTable comes from.
 * GetData first asks KUIT_BLL for the table name, GetDataByTableName takes the name from the
 * caller, and GetDataBySort runs a query the caller has built. Each reader has its own copy of the
 * same column mapping, so a schema change has to be made in all three loops.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;
namespace AccOpt8BLL
{
    public class F01T_BLL
    {
        /// <summary>
        /// The table name is resolved by KUIT_BLL from the same pair of keys, so the caller needs
        /// no table knowledge. The name and keys then go together to UtiwakeData_DAL.
        /// </summary>
        public static List<F01T> GetData(int nKDATNo, int nUtiwakeID)
        {
            var tbName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(tbName, nKDATNo, nUtiwakeID);

            List<F01T> ret = new List<F01T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F01T ins = new F01T();
                // Int32 and Boolean columns convert directly, so a DBNull in any of them throws.
                // DBNull in a string column becomes an empty string instead.
                ins.F01T_KDAT_No = Convert.ToInt32(row["F01T_KDAT_No"]);
                ins.F01T_KUIT_UtiwakeID = Convert.ToInt32(row["F01T_KUIT_UtiwakeID"]);
                ins.F01T_LineNo = Convert.ToInt32(row["F01T_LineNo"]);
                ins.F01T_LastIndex = Convert.ToBoolean(row["F01T_LastIndex"]);
                ins.F01T_Bank = Convert.ToString(row["F01T_Bank"]);
                ins.F01T_Branch = Convert.ToString(row["F01T_Branch"]);
                ins.F01T_Kind = Convert.ToString(row["F01T_Kind"]);
                ins.F01T_Number = Convert.ToString(row["F01T_Number"]);
                // A DBNull money cell prints as an empty string, so it reads as 0 instead of
                // throwing. For example, a null amount gives 0 and a stored 1500 gives 1500m.
                ins.F01T_Money = string.IsNullOrEmpty(row["F01T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F01T_Money"]);
                ins.F01T_Tekiyo = Convert.ToString(row["F01T_Tekiyo"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// Uses the same mapping as GetData but skips the KUIT lookup. The named table must hold
        /// every F01T_ column read below, or the indexer throws.
        /// </summary>
        public static List<F01T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            List<F01T> ret = new List<F01T>();

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

            foreach (DataRow row in dtUtiwake.Rows)
            {
                F01T ins = new F01T();
                ins.F01T_KDAT_No = Convert.ToInt32(row["F01T_KDAT_No"]);
                ins.F01T_KUIT_UtiwakeID = Convert.ToInt32(row["F01T_KUIT_UtiwakeID"]);
                ins.F01T_LineNo = Convert.ToInt32(row["F01T_LineNo"]);
                ins.F01T_LastIndex = Convert.ToBoolean(row["F01T_LastIndex"]);
                ins.F01T_Bank = Convert.ToString(row["F01T_Bank"]);
                ins.F01T_Branch = Convert.ToString(row["F01T_Branch"]);
                ins.F01T_Kind = Convert.ToString(row["F01T_Kind"]);
                ins.F01T_Number = Convert.ToString(row["F01T_Number"]);
                ins.F01T_Money = string.IsNullOrEmpty(row["F01T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F01T_Money"]);
                ins.F01T_Tekiyo = Convert.ToString(row["F01T_Tekiyo"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// strQuery goes to UtiwakeData_DAL.GetUtiwakeDataSort unchanged. The returned list keeps
        /// the row order the query produced.
        /// </summary>
        public static List<F01T> GetDataBySort(string strQuery)
        {
            List<F01T> ret = new List<F01T>();
            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F01T ins = new F01T();
                ins.F01T_KDAT_No = Convert.ToInt32(row["F01T_KDAT_No"]);
                ins.F01T_KUIT_UtiwakeID = Convert.ToInt32(row["F01T_KUIT_UtiwakeID"]);
                ins.F01T_LineNo = Convert.ToInt32(row["F01T_LineNo"]);
                ins.F01T_LastIndex = Convert.ToBoolean(row["F01T_LastIndex"]);
                ins.F01T_Bank = Convert.ToString(row["F01T_Bank"]);
                ins.F01T_Branch = Convert.ToString(row["F01T_Branch"]);
                ins.F01T_Kind = Convert.ToString(row["F01T_Kind"]);
                ins.F01T_Number = Convert.ToString(row["F01T_Number"]);
                ins.F01T_Money = string.IsNullOrEmpty(row["F01T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F01T_Money"]);
                ins.F01T_Tekiyo = Convert.ToString(row["F01T_Tekiyo"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// Insert and the two line-number methods hand the object or key straight to F01T_DAL and
        /// return its bool as is.
        /// </summary>
        public static bool InsertData(F01T F01T)
        {
            return F01T_DAL.InsertByUtiwakeID(F01T);
        }

        public static bool UpdateByLineNo(F01T F01T)
        {
            return F01T_DAL.UpdateDataByLineNo(F01T);
        }

        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            return F01T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }

        /// <summary>
        /// Removes the rows for the KDAT number and UtiwakeID from the named table through
        /// UtiwakeData_DAL, not through F01T_DAL. The initial true is always replaced by the DAL
        /// result.
        /// </summary>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool ret = true;
            
            ret = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return ret;
        }
    }
}
