/*
 * Maps rows of one breakdown table to F08T objects and forwards inserts, updates and deletes to
 * the data-access layer. GetData finds the table name through KUIT_BLL, GetDataByTableName takes
 * it from the caller, and GetDataBySort runs a query supplied by the caller; all three then copy
 * the same columns. Area is double, Money, Price and Book are decimal, and MoveDate and GetDate
 * are int, each turning DBNull or empty text into zero. Key columns and F08T_LastIndex are
 * converted directly and must not be DBNull.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F08T_BLL
    {

        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す
        public static List<F08T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The table name depends on both keys, which are then reused to select rows from that
            // table.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F08T> listF08T = new List<F08T>();

            // An empty result yields an empty list, never null.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F08T f08T = new F08T();
                // These four conversions have no DBNull fallback, so a null key or LastIndex
                // throws InvalidCastException.
                f08T.F08T_KDAT_No = Convert.ToInt32(dr["F08T_KDAT_No"]);
                f08T.F08T_KUIT_UtiwakeID = Convert.ToInt32(dr["F08T_KUIT_UtiwakeID"]);
                f08T.F08T_LineNo = Convert.ToInt32(dr["F08T_LineNo"]);
                f08T.F08T_LastIndex = Convert.ToBoolean(dr["F08T_LastIndex"]);
                f08T.F08T_Kind = Convert.ToString(dr["F08T_Kind"]);
                f08T.F08T_Use = Convert.ToString(dr["F08T_Use"]);
                // Area is a double, and DBNull reads as empty text. For example, DBNull gives 0
                // and a stored 35.2 gives 35.2.
                double Area = (string.IsNullOrEmpty(dr["F08T_Area"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F08T_Area"]);
                f08T.F08T_Area = Area;
                // Place, Reason, Name, Address and Number use Convert.ToString, which turns DBNull
                // into an empty string.
                f08T.F08T_Place = Convert.ToString(dr["F08T_Place"]);
                decimal Money = (string.IsNullOrEmpty(dr["F08T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Money"]);
                f08T.F08T_Money = Money;
                // MoveDate and GetDate are ints, not DateTime values, and an empty cell becomes 0.
                // Text that is not an integer throws FormatException.
                int MoveDate = (string.IsNullOrEmpty(dr["F08T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_MoveDate"]);
                f08T.F08T_MoveDate = MoveDate;
                f08T.F08T_Reason = Convert.ToString(dr["F08T_Reason"]);
                // Price here is decimal, unlike the double price in F06T.
                decimal Price = (string.IsNullOrEmpty(dr["F08T_Price"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Price"]);
                f08T.F08T_Price = Price;
                // Book shares the decimal empty-to-zero rule, so a blank cell and a stored zero
                // look the same to callers.
                decimal Book = (string.IsNullOrEmpty(dr["F08T_Book"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Book"]);
                f08T.F08T_Book = Book;
                f08T.F08T_Name = Convert.ToString(dr["F08T_Name"]);
                f08T.F08T_Address = Convert.ToString(dr["F08T_Address"]);
                int GetDate = (string.IsNullOrEmpty(dr["F08T_GetDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_GetDate"]);
                f08T.F08T_GetDate = GetDate;
                f08T.F08T_Number = Convert.ToString(dr["F08T_Number"]);

                listF08T.Add(f08T);
            }
            return listF08T;
        }

        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す※2020/04/30
        public static List<F08T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            List<F08T> listF08T = new List<F08T>();

            // The caller's table name is used directly, without the KUIT_BLL lookup that GetData
            // makes.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F08T f08T = new F08T();
                f08T.F08T_KDAT_No = Convert.ToInt32(dr["F08T_KDAT_No"]);
                f08T.F08T_KUIT_UtiwakeID = Convert.ToInt32(dr["F08T_KUIT_UtiwakeID"]);
                f08T.F08T_LineNo = Convert.ToInt32(dr["F08T_LineNo"]);
                f08T.F08T_LastIndex = Convert.ToBoolean(dr["F08T_LastIndex"]);
                f08T.F08T_Kind = Convert.ToString(dr["F08T_Kind"]);
                f08T.F08T_Use = Convert.ToString(dr["F08T_Use"]);
                double Area = (string.IsNullOrEmpty(dr["F08T_Area"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F08T_Area"]);
                f08T.F08T_Area = Area;
                f08T.F08T_Place = Convert.ToString(dr["F08T_Place"]);
                decimal Money = (string.IsNullOrEmpty(dr["F08T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Money"]);
                f08T.F08T_Money = Money;
                int MoveDate = (string.IsNullOrEmpty(dr["F08T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_MoveDate"]);
                f08T.F08T_MoveDate = MoveDate;
                f08T.F08T_Reason = Convert.ToString(dr["F08T_Reason"]);
                decimal Price = (string.IsNullOrEmpty(dr["F08T_Price"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Price"]);
                f08T.F08T_Price = Price;
                decimal Book = (string.IsNullOrEmpty(dr["F08T_Book"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Book"]);
                f08T.F08T_Book = Book;
                f08T.F08T_Name = Convert.ToString(dr["F08T_Name"]);
                f08T.F08T_Address = Convert.ToString(dr["F08T_Address"]);
                int GetDate = (string.IsNullOrEmpty(dr["F08T_GetDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_GetDate"]);
                f08T.F08T_GetDate = GetDate;
                f08T.F08T_Number = Convert.ToString(dr["F08T_Number"]);
                listF08T.Add(f08T);
            }
            return listF08T;
        }
        //条件に合致する行を全て取得し、リストにした結果を返す
        public static List<F08T> GetDataBySort(string strQuery)
        {
            List<F08T> listF08T = new List<F08T>();

            // The query must return all F08T_ columns read below; a missing one makes the DataRow
            // indexer throw ArgumentException. Row order follows the query.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F08T f08T = new F08T();
                f08T.F08T_KDAT_No = Convert.ToInt32(dr["F08T_KDAT_No"]);
                f08T.F08T_KUIT_UtiwakeID = Convert.ToInt32(dr["F08T_KUIT_UtiwakeID"]);
                f08T.F08T_LineNo = Convert.ToInt32(dr["F08T_LineNo"]);
                f08T.F08T_LastIndex = Convert.ToBoolean(dr["F08T_LastIndex"]);
                f08T.F08T_Kind = Convert.ToString(dr["F08T_Kind"]);
                f08T.F08T_Use = Convert.ToString(dr["F08T_Use"]);
                double Area = (string.IsNullOrEmpty(dr["F08T_Area"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F08T_Area"]);
                f08T.F08T_Area = Area;
                f08T.F08T_Place = Convert.ToString(dr["F08T_Place"]);
                decimal Money = (string.IsNullOrEmpty(dr["F08T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Money"]);
                f08T.F08T_Money = Money;
                int MoveDate = (string.IsNullOrEmpty(dr["F08T_MoveDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_MoveDate"]);
                f08T.F08T_MoveDate = MoveDate;
                f08T.F08T_Reason = Convert.ToString(dr["F08T_Reason"]);
                decimal Price = (string.IsNullOrEmpty(dr["F08T_Price"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Price"]);
                f08T.F08T_Price = Price;
                decimal Book = (string.IsNullOrEmpty(dr["F08T_Book"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F08T_Book"]);
                f08T.F08T_Book = Book;
                f08T.F08T_Name = Convert.ToString(dr["F08T_Name"]);
                f08T.F08T_Address = Convert.ToString(dr["F08T_Address"]);
                // A blank GetDate reads as 0, just as MoveDate does above.
                int GetDate = (string.IsNullOrEmpty(dr["F08T_GetDate"].ToString()))
                    ? 0 : Convert.ToInt32(dr["F08T_GetDate"]);
                f08T.F08T_GetDate = GetDate;
                f08T.F08T_Number = Convert.ToString(dr["F08T_Number"]);

                listF08T.Add(f08T);
            }
            return listF08T;
        }
        //不動産データを登録する
        public static bool InsertData(F08T F08T)
        {
            // Passes the object straight to the DAL and returns its result.
            return F08T_DAL.InsertByUtiwakeID(F08T);
        }

        //行番号を指定して該当データを変更する
        public static bool UpdateByLineNo(F08T F08T)
        {
            // The key fields in the object decide which row the DAL updates, so they must be set.
            return F08T_DAL.UpdateDataByLineNo(F08T);
        }
        //指定した不動産テーブルを削除する
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool bDelData = true;

            // Deletion goes through UtiwakeData_DAL with an explicit table name, and its result
            // replaces the initial true.
            bDelData = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return bDelData;
        }
        //行番号を指定して不動産テーブルを削除する
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {

            // All three keys are passed, so only that one line is targeted.
            return F08T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }

    }
}
