/*
 * Turns rows for a KDAT number and UtiwakeID into F02T objects and sends writes back to the data
 * layer. GetData finds the table name through KUIT_BLL, GetDataByTableName takes it from the
 * caller, and GetDataBySort runs a caller-built query. All three then map every row with an
 * identical loop, so a new or renamed column has to be added in each. Writes go to F02T_DAL by
 * object or line number, and the whole-set delete goes through UtiwakeData_DAL.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F02T_BLL
    {
        /// <summary>
        /// The KUIT_BLL lookup and the data read use the same KDAT number and UtiwakeID. The
        /// resulting list is empty when the table has no matching rows.
        /// </summary>
        public static List<F02T> GetData(int nKDATNo, int nUtiwakeID)
        {
            var tbName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(tbName, nKDATNo, nUtiwakeID);

            List<F02T> ret = new List<F02T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F02T ins = new F02T();
                // The key, line and LastIndex columns use Convert.ToInt32 and Convert.ToBoolean,
                // which throw on DBNull. The text columns below become empty strings when null.
                ins.F02T_KDAT_No = Convert.ToInt32(row["F02T_KDAT_No"]);
                ins.F02T_KUIT_UtiwakeID = Convert.ToInt32(row["F02T_KUIT_UtiwakeID"]);
                ins.F02T_LineNo = Convert.ToInt32(row["F02T_LineNo"]);
                ins.F02T_LastIndex = Convert.ToBoolean(row["F02T_LastIndex"]);
                ins.F02T_Kind = Convert.ToString(row["F02T_Kind"]);
                ins.F02T_Drawer = Convert.ToString(row["F02T_Drawer"]);
                // DrawDate and PayDate are stored as Int32, and an empty or null cell becomes 0.
                // Callers therefore see 0 wherever no date is stored, and a non-numeric value
                // still throws.
                ins.F02T_DrawDate = string.IsNullOrEmpty(row["F02T_DrawDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_DrawDate"]);
                ins.F02T_PayDate = string.IsNullOrEmpty(row["F02T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_PayDate"]);
                ins.F02T_Bank = Convert.ToString(row["F02T_Bank"]);
                ins.F02T_Branch = Convert.ToString(row["F02T_Branch"]);
                // The money cell follows the same empty-to-zero rule: a null reads as 0m, and a
                // stored 2500 reads as 2500m.
                ins.F02T_Money = string.IsNullOrEmpty(row["F02T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F02T_Money"]);
                ins.F02T_Other1 = Convert.ToString(row["F02T_Other1"]);
                ins.F02T_Other2 = Convert.ToString(row["F02T_Other2"]);
                ins.F02T_Tekiyo = Convert.ToString(row["F02T_Tekiyo"]);
                ins.F02T_Number = Convert.ToString(row["F02T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// Skips the KUIT lookup, so strTableName must name a table that has every F02T_ column
        /// read in the loop.
        /// </summary>
        public static List<F02T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            List<F02T> ret = new List<F02T>();

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

            foreach (DataRow row in dtUtiwake.Rows)
            {
                F02T ins = new F02T();
                ins.F02T_KDAT_No = Convert.ToInt32(row["F02T_KDAT_No"]);
                ins.F02T_KUIT_UtiwakeID = Convert.ToInt32(row["F02T_KUIT_UtiwakeID"]);
                ins.F02T_LineNo = Convert.ToInt32(row["F02T_LineNo"]);
                ins.F02T_LastIndex = Convert.ToBoolean(row["F02T_LastIndex"]);
                ins.F02T_Kind = Convert.ToString(row["F02T_Kind"]);
                ins.F02T_Drawer = Convert.ToString(row["F02T_Drawer"]);
                ins.F02T_DrawDate = string.IsNullOrEmpty(row["F02T_DrawDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_DrawDate"]);
                ins.F02T_PayDate = string.IsNullOrEmpty(row["F02T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_PayDate"]);
                ins.F02T_Bank = Convert.ToString(row["F02T_Bank"]);
                ins.F02T_Branch = Convert.ToString(row["F02T_Branch"]);
                ins.F02T_Money = string.IsNullOrEmpty(row["F02T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F02T_Money"]);
                ins.F02T_Other1 = Convert.ToString(row["F02T_Other1"]);
                ins.F02T_Other2 = Convert.ToString(row["F02T_Other2"]);
                ins.F02T_Tekiyo = Convert.ToString(row["F02T_Tekiyo"]);
                ins.F02T_Number = Convert.ToString(row["F02T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// The query text is passed through untouched. The order of the rows it returns becomes the
        /// order of the list.
        /// </summary>
        public static List<F02T> GetDataBySort(string strQuery)
        {
            List<F02T> ret = new List<F02T>();
            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F02T ins = new F02T();
                ins.F02T_KDAT_No = Convert.ToInt32(row["F02T_KDAT_No"]);
                ins.F02T_KUIT_UtiwakeID = Convert.ToInt32(row["F02T_KUIT_UtiwakeID"]);
                ins.F02T_LineNo = Convert.ToInt32(row["F02T_LineNo"]);
                ins.F02T_LastIndex = Convert.ToBoolean(row["F02T_LastIndex"]);
                ins.F02T_Kind = Convert.ToString(row["F02T_Kind"]);
                ins.F02T_Drawer = Convert.ToString(row["F02T_Drawer"]);
                // The date and money guards repeat those in GetData. A null gives 0 here as well,
                // so sorted and unsorted reads agree.
                ins.F02T_DrawDate = string.IsNullOrEmpty(row["F02T_DrawDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_DrawDate"]);
                ins.F02T_PayDate = string.IsNullOrEmpty(row["F02T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F02T_PayDate"]);
                ins.F02T_Bank = Convert.ToString(row["F02T_Bank"]);
                ins.F02T_Branch = Convert.ToString(row["F02T_Branch"]);
                ins.F02T_Money = string.IsNullOrEmpty(row["F02T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F02T_Money"]);
                ins.F02T_Other1 = Convert.ToString(row["F02T_Other1"]);
                ins.F02T_Other2 = Convert.ToString(row["F02T_Other2"]);
                ins.F02T_Tekiyo = Convert.ToString(row["F02T_Tekiyo"]);
                ins.F02T_Number = Convert.ToString(row["F02T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// InsertData and UpdateByLineNo pass the whole object to F02T_DAL and return its bool
        /// without checks.
        /// </summary>
        public static bool InsertData(F02T f02T)
        {
            return F02T_DAL.InsertByUtiwakeID(f02T);
        }

        public static bool UpdateByLineNo(F02T f02T)
        {
            return F02T_DAL.UpdateDataByLineNo(f02T);
        }

        /// <summary>
        /// Clears every row for the KDAT number and UtiwakeID in the given table through
        /// UtiwakeData_DAL. Only the DAL result is returned, because the true set first is
        /// overwritten.
        /// </summary>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool ret = true;

            ret = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return ret;
        }

        /// <summary>
        /// Targets a single row by KDAT number, UtiwakeID and line number, unlike DeleteData, which
        /// takes out the whole set.
        /// </summary>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            return F02T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
    }
}
