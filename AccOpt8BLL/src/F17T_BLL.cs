/*
 * Turns the rows of a per-UtiwakeID data table into F17T objects, and hands F17T writes straight
 * to F17T_DAL. The three readers differ only in how they fetch rows. GetData looks the table name
 * up through KUIT_BLL, GetDataByTableName takes the name from the caller, and GetDataBySort runs a
 * query the caller builds. All three then apply the same column-to-field mapping. No state is kept
 * between calls, so every read goes back to the data layer and returns a new list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;

namespace AccOpt8BLL
{
    public class F17T_BLL
    {
         /// <summary>
         /// The caller gives no table name; it is resolved from the KDAT number and UtiwakeID
         /// first. The fetched table must therefore carry the F17T-prefixed columns, or the row
         /// indexer throws on the first one that is missing.
         /// </summary>
         public static List<F17T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // 使用情報を取得
            string strTblName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTblName, nKDATNo, nUtiwakeID);

            List<F17T> listF17T = new List<F17T>();
            // Rows are mapped in the order the data layer returns them, with no sorting here. An
            // empty table yields an empty list, not null.
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F17T F17TItem = new F17T();
                // Key columns are converted without a null check, so a DBNull in KDAT_No,
                // UtiwakeID or LineNo makes Convert.ToInt32 throw and aborts the whole read.
                F17TItem.F17T_KDAT_No = Convert.ToInt32(row["F17T_KDAT_No"]);
                F17TItem.F17T_KUIT_UtiwakeID = Convert.ToInt32(row["F17T_KUIT_UtiwakeID"]);
                F17TItem.F17T_LineNo = Convert.ToInt32(row["F17T_LineNo"]);
                // Convert.ToBoolean takes a bit or numeric value: 0 becomes false and any other
                // number becomes true.
                F17TItem.F17T_LastIndex = Convert.ToBoolean(row["F17T_LastIndex"]);
                // Convert.ToString turns a DBNull text column into an empty string rather than
                // null, so callers never see null here.
                F17TItem.F17T_Kind = Convert.ToString(row["F17T_Kind"]);
                F17TItem.F17T_Use = Convert.ToString(row["F17T_Use"]);
                F17TItem.F17T_Place = Convert.ToString(row["F17T_Place"]);
                F17TItem.F17T_Name = Convert.ToString(row["F17T_Name"]);
                F17TItem.F17T_Address = Convert.ToString(row["F17T_Address"]);

                // Optional numbers are tested through their text form, because DBNull prints as an
                // empty string. A P_Start of DBNull gives 0 and a stored 12 gives 12, so a stored
                // 0 and a missing value look the same afterwards.
                F17TItem.F17T_P_Start = string.IsNullOrEmpty(row["F17T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_Start"]);
                F17TItem.F17T_P_End = string.IsNullOrEmpty(row["F17T_P_End"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_End"]);
                // Money follows the same rule as a decimal: a stored 1500 becomes 1500m and DBNull
                // becomes 0m.
                F17TItem.F17T_Money = string.IsNullOrEmpty(row["F17T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F17T_Money"]);
                
                F17TItem.F17T_Tekiyo = Convert.ToString(row["F17T_Tekiyo"]);
                F17TItem.F17T_Number = Convert.ToString(row["F17T_Number"]);
                
                listF17T.Add(F17TItem);
            }
            return listF17T;
        }
         /// <summary>
         /// Uses the same mapping as GetData but skips the KUIT_BLL lookup and reads the table the
         /// caller names, which must use the F17T column set.
         /// </summary>
         public static List<F17T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
         {
             DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
             List<F17T> listF17T = new List<F17T>();
             foreach (DataRow row in dtUtiwake.Rows)
             {
                 F17T F17TItem = new F17T();
                 F17TItem.F17T_KDAT_No = Convert.ToInt32(row["F17T_KDAT_No"]);
                 F17TItem.F17T_KUIT_UtiwakeID = Convert.ToInt32(row["F17T_KUIT_UtiwakeID"]);
                 F17TItem.F17T_LineNo = Convert.ToInt32(row["F17T_LineNo"]);
                 F17TItem.F17T_LastIndex = Convert.ToBoolean(row["F17T_LastIndex"]);
                 F17TItem.F17T_Kind = Convert.ToString(row["F17T_Kind"]);
                 F17TItem.F17T_Use = Convert.ToString(row["F17T_Use"]);
                 F17TItem.F17T_Place = Convert.ToString(row["F17T_Place"]);
                 F17TItem.F17T_Name = Convert.ToString(row["F17T_Name"]);
                 F17TItem.F17T_Address = Convert.ToString(row["F17T_Address"]);

                 F17TItem.F17T_P_Start = string.IsNullOrEmpty(row["F17T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_Start"]);
                 F17TItem.F17T_P_End = string.IsNullOrEmpty(row["F17T_P_End"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_End"]);
                 F17TItem.F17T_Money = string.IsNullOrEmpty(row["F17T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F17T_Money"]);

                 F17TItem.F17T_Tekiyo = Convert.ToString(row["F17T_Tekiyo"]);
                 F17TItem.F17T_Number = Convert.ToString(row["F17T_Number"]);

                 listF17T.Add(F17TItem);
             }
             return listF17T;
         }
        /// <summary>
        /// The caller supplies the whole query, so that query alone decides the filter and the row
        /// order. The mapping only needs it to return every F17T column read below.
        /// </summary>
        public static List<F17T> GetDataBySort(string strQuery)
        {
            DataTable dtUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            List<F17T> listF17T = new List<F17T>();
            foreach (DataRow row in dtUtiwake.Rows)
            {
                F17T F17TItem = new F17T();
                F17TItem.F17T_KDAT_No = Convert.ToInt32(row["F17T_KDAT_No"]);
                F17TItem.F17T_KUIT_UtiwakeID = Convert.ToInt32(row["F17T_KUIT_UtiwakeID"]);
                F17TItem.F17T_LineNo = Convert.ToInt32(row["F17T_LineNo"]);
                F17TItem.F17T_LastIndex = Convert.ToBoolean(row["F17T_LastIndex"]);
                F17TItem.F17T_Kind = Convert.ToString(row["F17T_Kind"]);
                F17TItem.F17T_Use = Convert.ToString(row["F17T_Use"]);
                F17TItem.F17T_Place = Convert.ToString(row["F17T_Place"]);
                F17TItem.F17T_Name = Convert.ToString(row["F17T_Name"]);
                F17TItem.F17T_Address = Convert.ToString(row["F17T_Address"]);

                F17TItem.F17T_P_Start = string.IsNullOrEmpty(row["F17T_P_Start"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_Start"]);
                F17TItem.F17T_P_End = string.IsNullOrEmpty(row["F17T_P_End"].ToString()) ? 0 : Convert.ToInt32(row["F17T_P_End"]);
                F17TItem.F17T_Money = string.IsNullOrEmpty(row["F17T_Money"].ToString()) ? 0 : Convert.ToDecimal(row["F17T_Money"]);

                F17TItem.F17T_Tekiyo = Convert.ToString(row["F17T_Tekiyo"]);
                F17TItem.F17T_Number = Convert.ToString(row["F17T_Number"]);

                listF17T.Add(F17TItem);
            }
            return listF17T;
        }
         /// <summary>
         /// Returns the F17T_DAL result unchanged; this layer does no checking of its own.
         /// </summary>
         public static bool InsertData(F17T F17T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F17T_DAL.InsertByUtiwakeID(F17T);
             return Success;
         }

         /// <summary>
         /// Takes no separate key arguments, unlike DeleteByLineNo; the whole object goes to
         /// F17T_DAL and its success flag comes back as is.
         /// </summary>
         public static bool UpdateByLineNo(F17T F17T)
         {
             // 使用情報を保存
             bool Success = false;
             Success = F17T_DAL.UpdateDataByLineNo(F17T);
             return Success;
         }

         /// <summary>
         /// 仕訳データの削除
         /// </summary>
         public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
         {
             // Works on the table name the caller passes, not one looked up through KUIT_BLL, and
             // goes through the shared UtiwakeData_DAL rather than F17T_DAL. No line number is
             // given, so the scope is the UtiwakeID as a whole.
             bool Success = true;
             Success = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
             return Success;
         }

         public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
         {
             bool Success = false;
             // Removes one line through F17T_DAL, chosen by KDAT number, UtiwakeID and line
             // number, and returns the DAL's success flag.
             Success = F17T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
             return Success;
         }
    }
}
