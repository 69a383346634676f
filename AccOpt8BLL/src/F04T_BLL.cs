/*
 * Maps rows for a KDAT number and UtiwakeID into F04T objects and routes writes back to the data
 * layer. GetData finds the table through KUIT_BLL, GetDataByTableName takes it from the caller,
 * and GetDataBySort accepts a prepared query. The three loops perform the same conversions,
 * including the rule that an empty money cell becomes 0. Any column change must be repeated in
 * each loop. Writes use F04T_DAL, except the bulk delete, which uses UtiwakeData_DAL.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F04T_BLL
    {

        /// <summary>
        /// Two steps happen in order: the KUIT_BLL lookup gives the table name, and UtiwakeData_DAL
        /// reads the matching rows from it. The list keeps the order of the returned rows.
        /// </summary>
        public static List<F04T> GetData(int nKDATNo, int nUtiwakeID)
        {
            var tbName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(tbName, nKDATNo, nUtiwakeID);

            List<F04T> ret = new List<F04T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F04T ins = new F04T();
                // Int32 and Boolean conversions throw on DBNull. Kind, Address, Name, Relate, Deal
                // and Number become empty strings when null.
                ins.F04T_KDAT_No = Convert.ToInt32(row["F04T_KDAT_No"]);
                ins.F04T_KUIT_UtiwakeID = Convert.ToInt32(row["F04T_KUIT_UtiwakeID"]);
                ins.F04T_LineNo = Convert.ToInt32(row["F04T_LineNo"]);
                ins.F04T_LastIndex = Convert.ToBoolean(row["F04T_LastIndex"]);
                ins.F04T_Kind = Convert.ToString(row["F04T_Kind"]);
                ins.F04T_Address = Convert.ToString(row["F04T_Address"]);
                ins.F04T_Name = Convert.ToString(row["F04T_Name"]);
                ins.F04T_Relate = Convert.ToString(row["F04T_Relate"]);
                // The amount goes through a local decimal. A null cell prints as empty and gives
                // 0, while a value such as 42000 gives 42000m.
                decimal money = string.IsNullOrEmpty(row["F04T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F04T_Money"]);
                ins.F04T_Money = money;
                ins.F04T_Deal = Convert.ToString(row["F04T_Deal"]);
                ins.F04T_Number = Convert.ToString(row["F04T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// Needs a table that has all F04T_ columns, since no lookup checks the name first.
        /// </summary>
        public static List<F04T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            List<F04T> ret = new List<F04T>();

            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

            foreach (DataRow row in dtUtiwake.Rows)
            {
                F04T ins = new F04T();
                ins.F04T_KDAT_No = Convert.ToInt32(row["F04T_KDAT_No"]);
                ins.F04T_KUIT_UtiwakeID = Convert.ToInt32(row["F04T_KUIT_UtiwakeID"]);
                ins.F04T_LineNo = Convert.ToInt32(row["F04T_LineNo"]);
                ins.F04T_LastIndex = Convert.ToBoolean(row["F04T_LastIndex"]);
                ins.F04T_Kind = Convert.ToString(row["F04T_Kind"]);
                ins.F04T_Address = Convert.ToString(row["F04T_Address"]);
                ins.F04T_Name = Convert.ToString(row["F04T_Name"]);
                ins.F04T_Relate = Convert.ToString(row["F04T_Relate"]);
                decimal money = string.IsNullOrEmpty(row["F04T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F04T_Money"]);
                ins.F04T_Money = money;
                ins.F04T_Deal = Convert.ToString(row["F04T_Deal"]);
                ins.F04T_Number = Convert.ToString(row["F04T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// The query string is forwarded without change, and every F04T_ column read below must
        /// appear in its result.
        /// </summary>
        public static List<F04T> GetDataBySort(string strQuery)
        {
            List<F04T> ret = new List<F04T>();
            var dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F04T ins = new F04T();
                ins.F04T_KDAT_No = Convert.ToInt32(row["F04T_KDAT_No"]);
                ins.F04T_KUIT_UtiwakeID = Convert.ToInt32(row["F04T_KUIT_UtiwakeID"]);
                ins.F04T_LineNo = Convert.ToInt32(row["F04T_LineNo"]);
                ins.F04T_LastIndex = Convert.ToBoolean(row["F04T_LastIndex"]);
                ins.F04T_Kind = Convert.ToString(row["F04T_Kind"]);
                ins.F04T_Name = Convert.ToString(row["F04T_Name"]);
                ins.F04T_Address = Convert.ToString(row["F04T_Address"]);
                ins.F04T_Relate = Convert.ToString(row["F04T_Relate"]);
                decimal money = string.IsNullOrEmpty(row["F04T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F04T_Money"]);
                ins.F04T_Money = money;
                ins.F04T_Deal = Convert.ToString(row["F04T_Deal"]);
                ins.F04T_Number = Convert.ToString(row["F04T_Number"]);
                ret.Add(ins);
            }
            return ret;
        }

        /// <summary>
        /// InsertData and UpdateByLineNo pass the object to F04T_DAL and return the bool it gives
        /// back.
        /// </summary>
        public static bool InsertData(F04T F04T)
        {
            return F04T_DAL.InsertByUtiwakeID(F04T);
        }

        public static bool UpdateByLineNo(F04T F04T)
        {
            return F04T_DAL.UpdateDataByLineNo(F04T);
        }

        /// <summary>
        /// Removes a single row keyed by KDAT number, UtiwakeID and line number.
        /// </summary>
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            return F04T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        /// <summary>
        /// Removes the whole set for the KDAT number and UtiwakeID from the named table through
        /// UtiwakeData_DAL. Its result replaces the starting true.
        /// </summary>
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool ret = true;

            ret = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return ret;
        }
    }
}
