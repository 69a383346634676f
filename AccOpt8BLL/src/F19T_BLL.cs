/*
 * Maps rows of a per-UtiwakeID table into F19T objects, and routes single-record writes and line
 * deletes to F19T_DAL. GetData finds the table name through KUIT_BLL, GetDataByTableName is given
 * it, and GetDataBySort runs a query the caller writes. All three share one mapping, which reads
 * four optional integer columns plus Money. DeleteData goes through the shared UtiwakeData_DAL
 * instead of F19T_DAL, because it works on a named table rather than on one line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class F19T_BLL
    {
         /// <summary>
         /// Two data-layer steps run in sequence: the table-name lookup, then the row fetch. If the
         /// name resolves to a table lacking F19T columns, the row indexer throws.
         /// </summary>
         public static List<F19T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // 使用情報を取得
            string strTblName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);

            List<F19T> listF19T = new List<F19T>();
            // Rows keep the order the data layer returns; an empty table gives an empty list.
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F19T F19TItem = new F19T();
                // These columns are converted with no DBNull guard, so a null key or LastIndex
                // throws and stops the read.
                F19TItem.F19T_KDAT_No = Convert.ToInt32(row["F19T_KDAT_No"]);
                F19TItem.F19T_KUIT_UtiwakeID = Convert.ToInt32(row["F19T_KUIT_UtiwakeID"]);
                F19TItem.F19T_LineNo = Convert.ToInt32(row["F19T_LineNo"]);
                // A numeric LastIndex maps 0 to false and anything else to true.
                F19TItem.F19T_LastIndex = Convert.ToBoolean(row["F19T_LastIndex"]);

                // DBNull text columns become empty strings, not null.
                F19TItem.F19T_Kind = Convert.ToString(row["F19T_Kind"]);
                F19TItem.F19T_Name = Convert.ToString(row["F19T_Name"]);
                F19TItem.F19T_Address = Convert.ToString(row["F19T_Address"]);

                // The four period fields each default to 0 on DBNull. For example, a row with
                // K_Start DBNull and K_End 5 gives K_Start 0 and K_End 5, so callers cannot tell a
                // stored 0 from a missing value.
                F19TItem.F19T_K_Start = string.IsNullOrEmpty(row["F19T_K_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_Start"]);
                F19TItem.F19T_K_End = string.IsNullOrEmpty(row["F19T_K_End"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_End"]);
                F19TItem.F19T_P_Start = string.IsNullOrEmpty(row["F19T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_Start"]);
                F19TItem.F19T_P_End1 = string.IsNullOrEmpty(row["F19T_P_End1"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_End1"]);
                // Money uses the same empty-text test: DBNull becomes 0m and a stored 800 becomes
                // 800m.
                F19TItem.F19T_Money = string.IsNullOrEmpty(row["F19T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F19T_Money"]);

                F19TItem.F19T_Tekiyo = Convert.ToString(row["F19T_Tekiyo"]);
                F19TItem.F19T_Number = Convert.ToString(row["F19T_Number"]);
                
                listF19T.Add(F19TItem);
            }
            return listF19T;
        }
         /// <summary>
         /// The mapping is identical to GetData, but the caller picks the table, so no KUIT_BLL
         /// lookup happens.
         /// </summary>
         public static List<F19T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
         {
             DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);

             List<F19T> listF19T = new List<F19T>();
             foreach (DataRow row in dtUtiwake.Rows)
             {
                 F19T F19TItem = new F19T();
                 F19TItem.F19T_KDAT_No = Convert.ToInt32(row["F19T_KDAT_No"]);
                 F19TItem.F19T_KUIT_UtiwakeID = Convert.ToInt32(row["F19T_KUIT_UtiwakeID"]);
                 F19TItem.F19T_LineNo = Convert.ToInt32(row["F19T_LineNo"]);
                 F19TItem.F19T_LastIndex = Convert.ToBoolean(row["F19T_LastIndex"]);

                 F19TItem.F19T_Kind = Convert.ToString(row["F19T_Kind"]);
                 F19TItem.F19T_Name = Convert.ToString(row["F19T_Name"]);
                 F19TItem.F19T_Address = Convert.ToString(row["F19T_Address"]);

                 F19TItem.F19T_K_Start = string.IsNullOrEmpty(row["F19T_K_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_Start"]);
                 F19TItem.F19T_K_End = string.IsNullOrEmpty(row["F19T_K_End"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_End"]);
                 F19TItem.F19T_P_Start = string.IsNullOrEmpty(row["F19T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_Start"]);
                 F19TItem.F19T_P_End1 = string.IsNullOrEmpty(row["F19T_P_End1"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_End1"]);
                 F19TItem.F19T_Money = string.IsNullOrEmpty(row["F19T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F19T_Money"]);

                 F19TItem.F19T_Tekiyo = Convert.ToString(row["F19T_Tekiyo"]);
                 F19TItem.F19T_Number = Convert.ToString(row["F19T_Number"]);

                 listF19T.Add(F19TItem);
             }
             return listF19T;
         }

         /// <summary>
         /// Row order and filtering come entirely from the caller's query; it has to return every
         /// F19T column read below.
         /// </summary>
         public static List<F19T> GetDataBySort(string strQuery)
         {
             DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);

             List<F19T> listF19T = new List<F19T>();
             foreach (DataRow row in dtUtiwake.Rows)
             {
                 F19T F19TItem = new F19T();
                 F19TItem.F19T_KDAT_No = Convert.ToInt32(row["F19T_KDAT_No"]);
                 F19TItem.F19T_KUIT_UtiwakeID = Convert.ToInt32(row["F19T_KUIT_UtiwakeID"]);
                 F19TItem.F19T_LineNo = Convert.ToInt32(row["F19T_LineNo"]);
                 F19TItem.F19T_LastIndex = Convert.ToBoolean(row["F19T_LastIndex"]);

                 F19TItem.F19T_Kind = Convert.ToString(row["F19T_Kind"]);
                 F19TItem.F19T_Name = Convert.ToString(row["F19T_Name"]);
                 F19TItem.F19T_Address = Convert.ToString(row["F19T_Address"]);

                 F19TItem.F19T_K_Start = string.IsNullOrEmpty(row["F19T_K_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_Start"]);
                 F19TItem.F19T_K_End = string.IsNullOrEmpty(row["F19T_K_End"].ToString()) ? 0 : Convert.ToInt32(row["F19T_K_End"]);
                 F19TItem.F19T_P_Start = string.IsNullOrEmpty(row["F19T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_Start"]);
                 F19TItem.F19T_P_End1 = string.IsNullOrEmpty(row["F19T_P_End1"].ToString()) ? 0 : Convert.ToInt32(row["F19T_P_End1"]);
                 F19TItem.F19T_Money = string.IsNullOrEmpty(row["F19T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F19T_Money"]);

                 F19TItem.F19T_Tekiyo = Convert.ToString(row["F19T_Tekiyo"]);
                 F19TItem.F19T_Number = Convert.ToString(row["F19T_Number"]);

                 listF19T.Add(F19TItem);
             }
             return listF19T;
         }

         /// <summary>
         /// The F19T_DAL result is returned unchanged, with no checks at this layer.
         /// </summary>
         public static bool InsertData(F19T F19T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F19T_DAL.InsertByUtiwakeID(F19T);
             return Success;
         }

         /// <summary>
         /// The update takes only the object; the key values it needs are not passed separately.
         /// </summary>
         public static bool UpdateByLineNo(F19T F19T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F19T_DAL.UpdateDataByLineNo(F19T);
             return Success;
         }

         /// <summary>
         /// 仕訳データの削除
         /// </summary>
         public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
         {
             // The table name comes from the caller, and no line number is given, so this works on
             // the whole UtiwakeID in that table.
             bool Success = true;
            
             Success = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return Success;
         }

         /// <summary>
         /// 仕訳明細削除
         /// </summary>
         public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
         {
             bool Success = false;
             // Deletes a single line through F19T_DAL, chosen by KDAT number, UtiwakeID and line
             // number.
             Success = F19T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
             return Success;
         }
    }
}
