/*
 * Reads F18T rows from a per-UtiwakeID table into objects, and passes inserts, updates and line
 * deletes to F18T_DAL. Reading works the same way in all three readers: find or accept the rows,
 * then apply one shared mapping. The readers differ in whether the table name comes from KUIT_BLL,
 * from the caller, or from a caller-built query. Nothing is cached, so each call reaches the data
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class F18T_BLL
    {
         /// <summary>
         /// The table name is resolved through KUIT_BLL before any row is read. If that name points
         /// to a table without the F18T columns, the first missing column throws.
         /// </summary>
         public static List<F18T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // 使用情報を取得
            string strTblName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);

            List<F18T> listF18T = new List<F18T>();
            // The list keeps the data layer's row order; no rows means an empty list.
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F18T F18TItem = new F18T();
                // Key and flag columns have no null guard, so a DBNull in any of them throws from
                // Convert.
                F18TItem.F18T_KDAT_No = Convert.ToInt32(row["F18T_KDAT_No"]);
                F18TItem.F18T_KUIT_UtiwakeID = Convert.ToInt32(row["F18T_KUIT_UtiwakeID"]);
                F18TItem.F18T_LineNo = Convert.ToInt32(row["F18T_LineNo"]);
                F18TItem.F18T_LastIndex = Convert.ToBoolean(row["F18T_LastIndex"]);

                // Text fields come back as empty strings when the column holds DBNull.
                F18TItem.F18T_Name = Convert.ToString(row["F18T_Name"]);
                F18TItem.F18T_Address = Convert.ToString(row["F18T_Address"]);

                // PayDate is kept as an int; a DBNull date reads as 0, so 0 is the only sign that
                // no date was stored.
                F18TItem.F18T_PayDate = string.IsNullOrEmpty(row["F18T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F18T_PayDate"]);
                // A DBNull Money becomes 0m, and a stored 2500 becomes 2500m.
                F18TItem.F18T_Money = string.IsNullOrEmpty(row["F18T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F18T_Money"]);
                // Deal is plain text and is read after Money; the order of these assignments has
                // no effect on the result.
                F18TItem.F18T_Deal = Convert.ToString(row["F18T_Deal"]);

                F18TItem.F18T_Tekiyo = Convert.ToString(row["F18T_Tekiyo"]);
                F18TItem.F18T_Number = Convert.ToString(row["F18T_Number"]);
                
                listF18T.Add(F18TItem);
            }
            return listF18T;
        }
         /// <summary>
         /// Same mapping, but the caller names the table and KUIT_BLL is not consulted.
         /// </summary>
         public static List<F18T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
         {
             DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

             List<F18T> listF18T = new List<F18T>();
             foreach (DataRow row in dtUtiwake.Rows)
             {
                 F18T F18TItem = new F18T();
                 F18TItem.F18T_KDAT_No = Convert.ToInt32(row["F18T_KDAT_No"]);
                 F18TItem.F18T_KUIT_UtiwakeID = Convert.ToInt32(row["F18T_KUIT_UtiwakeID"]);
                 F18TItem.F18T_LineNo = Convert.ToInt32(row["F18T_LineNo"]);
                 F18TItem.F18T_LastIndex = Convert.ToBoolean(row["F18T_LastIndex"]);

                 F18TItem.F18T_Name = Convert.ToString(row["F18T_Name"]);
                 F18TItem.F18T_Address = Convert.ToString(row["F18T_Address"]);

                 F18TItem.F18T_PayDate = string.IsNullOrEmpty(row["F18T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F18T_PayDate"]);
                 F18TItem.F18T_Money = string.IsNullOrEmpty(row["F18T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F18T_Money"]);
                 F18TItem.F18T_Deal = Convert.ToString(row["F18T_Deal"]);

                 F18TItem.F18T_Tekiyo = Convert.ToString(row["F18T_Tekiyo"]);
                 F18TItem.F18T_Number = Convert.ToString(row["F18T_Number"]);

                 listF18T.Add(F18TItem);
             }
             return listF18T;
         }

        /// <summary>
        /// The query text fixes the row order; the mapping needs every F18T column to appear in its
        /// result.
        /// </summary>
        public static List<F18T> GetDataBySort(string strQuery)
        {
            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);

            List<F18T> listF18T = new List<F18T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F18T F18TItem = new F18T();
                F18TItem.F18T_KDAT_No = Convert.ToInt32(row["F18T_KDAT_No"]);
                F18TItem.F18T_KUIT_UtiwakeID = Convert.ToInt32(row["F18T_KUIT_UtiwakeID"]);
                F18TItem.F18T_LineNo = Convert.ToInt32(row["F18T_LineNo"]);
                F18TItem.F18T_LastIndex = Convert.ToBoolean(row["F18T_LastIndex"]);

                F18TItem.F18T_Name = Convert.ToString(row["F18T_Name"]);
                F18TItem.F18T_Address = Convert.ToString(row["F18T_Address"]);

                F18TItem.F18T_PayDate = string.IsNullOrEmpty(row["F18T_PayDate"].ToString()) ? 0 : Convert.ToInt32(row["F18T_PayDate"]);
                F18TItem.F18T_Money = string.IsNullOrEmpty(row["F18T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F18T_Money"]);
                F18TItem.F18T_Deal = Convert.ToString(row["F18T_Deal"]);

                F18TItem.F18T_Tekiyo = Convert.ToString(row["F18T_Tekiyo"]);
                F18TItem.F18T_Number = Convert.ToString(row["F18T_Number"]);

                listF18T.Add(F18TItem);
            }
            return listF18T;
        }
         /// <summary>
         /// No checks happen here; F18T_DAL decides success and its flag is returned directly.
         /// </summary>
         public static bool InsertData(F18T F18T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F18T_DAL.InsertByUtiwakeID(F18T);
             return Success;
         }

         /// <summary>
         /// The whole object is handed to F18T_DAL, with no separate key arguments.
         /// </summary>
         public static bool UpdateByLineNo(F18T F18T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F18T_DAL.UpdateDataByLineNo(F18T);
             return Success;
         }

         /// <summary>
         /// Deletes one line chosen by KDAT number, UtiwakeID and line number through F18T_DAL.
         /// </summary>
         public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
         {
             bool Success = false;
             Success = F18T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
             return Success;
         }

         /// <summary>
         /// 仕訳データの削除
         /// </summary>
         public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
         {
             // Uses the shared UtiwakeData_DAL with a caller-given table name and no line number,
             // so its scope is wider than DeleteByLineNo.
             bool Success = true;
             Success = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
             return Success;
         }
    }
}
