/*
 * Maps rows of a per-UtiwakeID table into F20T objects, and passes writes to F20T_DAL. This
 * mapping is narrower than its siblings: it reads no Tekiyo column, and Money is its only optional
 * numeric field. Rows are fetched by a KUIT_BLL table-name lookup, by a caller-given name, or by a
 * caller-built query. All three fill the same set of fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class F20T_BLL
    {
         /// <summary>
         /// The table name is looked up from the KDAT number and UtiwakeID before any rows are
         /// fetched; a table without F20T columns throws at the first missing one.
         /// </summary>
         public static List<F20T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // 使用情報を取得
            string strTblName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);

            List<F20T> listF20T = new List<F20T>();
            // Rows are mapped in data-layer order, and an empty table returns an empty list.
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F20T F20tItem = new F20T();
                // Key columns are converted with no DBNull guard, so a null there throws.
                F20tItem.F20T_KDAT_No = Convert.ToInt32(row["F20T_KDAT_No"]);
                F20tItem.F20T_KUIT_UtiwakeID = Convert.ToInt32(row["F20T_KUIT_UtiwakeID"]);
                F20tItem.F20T_LineNo = Convert.ToInt32(row["F20T_LineNo"]);
                // LastIndex maps a numeric 0 to false and any other number to true.
                F20tItem.F20T_LastIndex = Convert.ToBoolean(row["F20T_LastIndex"]);
                F20tItem.F20T_Name = Convert.ToString(row["F20T_Name"]);
                F20tItem.F20T_Address = Convert.ToString(row["F20T_Address"]);

                // Text columns turn DBNull into an empty string.
                F20tItem.F20T_Kind = Convert.ToString(row["F20T_Kind"]);
                F20tItem.F20T_Deal = Convert.ToString(row["F20T_Deal"]);
                // A DBNull Money prints as an empty string and becomes 0m, and a stored 300
                // becomes 300m.
                F20tItem.F20T_Money = string.IsNullOrEmpty(row["F20T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F20T_Money"]);

                F20tItem.F20T_Number = Convert.ToString(row["F20T_Number"]);
                listF20T.Add(F20tItem);
            }
            return listF20T;
        }
         /// <summary>
         /// Same mapping as GetData, but from the table the caller names, with no KUIT_BLL lookup.
         /// </summary>
         public static List<F20T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
         {
             DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

             List<F20T> listF20T = new List<F20T>();
             foreach (DataRow row in dtUtiwake.Rows)
             {
                 F20T F20tItem = new F20T();
                 F20tItem.F20T_KDAT_No = Convert.ToInt32(row["F20T_KDAT_No"]);
                 F20tItem.F20T_KUIT_UtiwakeID = Convert.ToInt32(row["F20T_KUIT_UtiwakeID"]);
                 F20tItem.F20T_LineNo = Convert.ToInt32(row["F20T_LineNo"]);
                 F20tItem.F20T_LastIndex = Convert.ToBoolean(row["F20T_LastIndex"]);
                 F20tItem.F20T_Name = Convert.ToString(row["F20T_Name"]);
                 F20tItem.F20T_Address = Convert.ToString(row["F20T_Address"]);

                 F20tItem.F20T_Kind = Convert.ToString(row["F20T_Kind"]);
                 F20tItem.F20T_Deal = Convert.ToString(row["F20T_Deal"]);
                 F20tItem.F20T_Money = string.IsNullOrEmpty(row["F20T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F20T_Money"]);

                 F20tItem.F20T_Number = Convert.ToString(row["F20T_Number"]);
                 listF20T.Add(F20tItem);
             }
             return listF20T;
         }
        /// <summary>
        /// The caller's query sets the rows and their order. Fields are assigned in a different
        /// order here, but the set filled matches the other readers.
        /// </summary>
        public static List<F20T> GetDataBySort(string strQuery)
        {
            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);

            List<F20T> listF20T = new List<F20T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F20T F20tItem = new F20T();
                F20tItem.F20T_KDAT_No = Convert.ToInt32(row["F20T_KDAT_No"]);
                F20tItem.F20T_KUIT_UtiwakeID = Convert.ToInt32(row["F20T_KUIT_UtiwakeID"]);
                F20tItem.F20T_LineNo = Convert.ToInt32(row["F20T_LineNo"]);
                F20tItem.F20T_LastIndex = Convert.ToBoolean(row["F20T_LastIndex"]);
                F20tItem.F20T_Kind = Convert.ToString(row["F20T_Kind"]);
                F20tItem.F20T_Deal = Convert.ToString(row["F20T_Deal"]);
                F20tItem.F20T_Name = Convert.ToString(row["F20T_Name"]);
                F20tItem.F20T_Address = Convert.ToString(row["F20T_Address"]);
                F20tItem.F20T_Money = string.IsNullOrEmpty(row["F20T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F20T_Money"]);
                F20tItem.F20T_Number = Convert.ToString(row["F20T_Number"]);

                listF20T.Add(F20tItem);
            }
            return listF20T;
        }

         /// <summary>
         /// F20T_DAL decides success, and its flag is returned unchanged.
         /// </summary>
         public static bool InsertData(F20T F20T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F20T_DAL.InsertByUtiwakeID(F20T);
             return Success;
         }

         /// <summary>
         /// Only the object is passed, with no separate key arguments.
         /// </summary>
         public static bool UpdateByLineNo(F20T F20T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F20T_DAL.UpdateDataByLineNo(F20T);
             return Success;
         }

         public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
         {
             bool Success = false;
             // Deletes one line chosen by KDAT number, UtiwakeID and line number through F20T_DAL.
             Success = F20T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
             return Success;
         }
         /// <summary>
         /// 仕訳データの削除
         /// </summary>
         public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
         {
             // Uses the shared UtiwakeData_DAL on a caller-named table with no line number, so its
             // scope is the whole UtiwakeID.
             bool Success = true;
             Success = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
             return Success;
         }
    }
}
