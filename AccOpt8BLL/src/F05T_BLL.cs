/*
 * Loads rows of one breakdown table into lists of F05T objects and passes insert, update and
 * delete requests on to the data-access layer. The three readers differ only in how they get the
 * DataTable. GetData looks up the table name from the KDAT number and Utiwake ID through KUIT_BLL,
 * GetDataByTableName takes the name from the caller, and GetDataBySort hands a complete query
 * string to UtiwakeData_DAL. All three then copy the same columns into new F05T objects, turning
 * empty or DBNull numeric cells into zero. The write methods add no logic and return the DAL's
 * bool unchanged.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F05T_BLL
    {
        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す
        public static List<F05T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The same pair of keys is used twice: once here to find the physical table name, and
            // again below to select rows from that table.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);
            List<F05T> listF05T = new List<F05T>();

            // If nothing matches, the loop does not run and an empty list is returned, not null.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F05T f05T = new F05T();
                // The key columns and F05T_LastIndex go straight through Convert.ToInt32 and
                // Convert.ToBoolean, which throw InvalidCastException on DBNull, so these columns
                // must be filled in every row. A column name missing from the table makes the
                // DataRow indexer throw ArgumentException.
                f05T.F05T_KDAT_No = Convert.ToInt32(dr["F05T_KDAT_No"]);
                f05T.F05T_KUIT_UtiwakeID = Convert.ToInt32(dr["F05T_KUIT_UtiwakeID"]);
                f05T.F05T_LineNo = Convert.ToInt32(dr["F05T_LineNo"]);
                f05T.F05T_LastIndex = Convert.ToBoolean(dr["F05T_LastIndex"]);
                // Convert.ToString turns DBNull into an empty string, so the text fields never
                // come back null.
                f05T.F05T_Name = Convert.ToString(dr["F05T_Name"]);
                f05T.F05T_Address = Convert.ToString(dr["F05T_Address"]);
                f05T.F05T_Relate = Convert.ToString(dr["F05T_Relate"]);
                f05T.F05T_Kind = Convert.ToString(dr["F05T_Kind"]);
                // DBNull.ToString() returns an empty string, so a null amount becomes 0 instead of
                // throwing. For example, DBNull gives 0 and a stored 1500.50 gives 1500.50m. Text
                // that is not a number still throws FormatException.
                decimal FuriMoney = (string.IsNullOrEmpty(dr["F05T_Money"].ToString())) ?
                    0 : Convert.ToDecimal(dr["F05T_Money"]);
                f05T.F05T_Money = FuriMoney;
                decimal Interest = (string.IsNullOrEmpty(dr["F05T_Interest"].ToString())) ?
                    0 : Convert.ToDecimal(dr["F05T_Interest"]);
                f05T.F05T_Interest = Interest;
                // The rate is kept as a double, unlike the two decimal amounts above, and follows
                // the same empty-to-zero rule.
                double RateX = (string.IsNullOrEmpty(dr["F05T_Rate"].ToString())) ?
                    0 : Convert.ToDouble(dr["F05T_Rate"]);
                f05T.F05T_Rate = RateX;
                f05T.F05T_Tanpo = Convert.ToString(dr["F05T_Tanpo"]);
                f05T.F05T_Number = Convert.ToString(dr["F05T_Number"]);
                listF05T.Add(f05T);
            }
            return listF05T;

        }


        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す※2020/04/30
        public static List<F05T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {
            // The mapping is the same as in GetData, but the table name is used as given and
            // KUIT_BLL is not consulted. The caller must therefore pass the table that matches the
            // two keys.
            List<F05T> listF05T = new List<F05T>();

            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F05T f05T = new F05T();
                f05T.F05T_KDAT_No = Convert.ToInt32(dr["F05T_KDAT_No"]);
                f05T.F05T_KUIT_UtiwakeID = Convert.ToInt32(dr["F05T_KUIT_UtiwakeID"]);
                f05T.F05T_LineNo = Convert.ToInt32(dr["F05T_LineNo"]);
                f05T.F05T_LastIndex = Convert.ToBoolean(dr["F05T_LastIndex"]);
                f05T.F05T_Name = Convert.ToString(dr["F05T_Name"]);
                f05T.F05T_Address = Convert.ToString(dr["F05T_Address"]);
                f05T.F05T_Relate = Convert.ToString(dr["F05T_Relate"]);
                f05T.F05T_Kind = Convert.ToString(dr["F05T_Kind"]);
                decimal FuriMoney = (string.IsNullOrEmpty(dr["F05T_Money"].ToString())) ?
                    0 : Convert.ToDecimal(dr["F05T_Money"]);
                f05T.F05T_Money = FuriMoney;
                decimal Interest = (string.IsNullOrEmpty(dr["F05T_Interest"].ToString())) ?
                    0 : Convert.ToDecimal(dr["F05T_Interest"]);
                f05T.F05T_Interest = Interest;
                double RateX = (string.IsNullOrEmpty(dr["F05T_Rate"].ToString())) ?
                    0 : Convert.ToDouble(dr["F05T_Rate"]);
                f05T.F05T_Rate = RateX;
                f05T.F05T_Tanpo = Convert.ToString(dr["F05T_Tanpo"]);
                f05T.F05T_Number = Convert.ToString(dr["F05T_Number"]);
                listF05T.Add(f05T);
            }
            return listF05T;

        }
        //条件に合致する行を全て取得し、リストにした結果を返す
        public static List<F05T> GetDataBySort(string strQuery)
        {
            List<F05T> listF05T = new List<F05T>();

            // The whole query text goes to the DAL, so its result must include every F05T_ column
            // read below or the indexer throws. The list keeps whatever row order the query
            // produces.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F05T f05T = new F05T();
                f05T.F05T_KDAT_No = Convert.ToInt32(dr["F05T_KDAT_No"]);
                f05T.F05T_KUIT_UtiwakeID = Convert.ToInt32(dr["F05T_KUIT_UtiwakeID"]);
                f05T.F05T_LineNo = Convert.ToInt32(dr["F05T_LineNo"]);
                f05T.F05T_LastIndex = Convert.ToBoolean(dr["F05T_LastIndex"]);
                f05T.F05T_Kind = Convert.ToString(dr["F05T_Kind"]);
                f05T.F05T_Name = Convert.ToString(dr["F05T_Name"]);
                f05T.F05T_Address = Convert.ToString(dr["F05T_Address"]);
                f05T.F05T_Relate = Convert.ToString(dr["F05T_Relate"]);
                // A blank amount and a stored zero both read as 0 here, so callers cannot tell
                // them apart.
                decimal FuriMoney = (string.IsNullOrEmpty(dr["F05T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F05T_Money"]);
                f05T.F05T_Money = FuriMoney;
                decimal Interest = (string.IsNullOrEmpty(dr["F05T_Interest"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F05T_Interest"]);
                f05T.F05T_Interest = Interest;
                double RateX = (string.IsNullOrEmpty(dr["F05T_Rate"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F05T_Rate"]);
                f05T.F05T_Rate = RateX;
                f05T.F05T_Tanpo = Convert.ToString(dr["F05T_Tanpo"]);
                f05T.F05T_Number = Convert.ToString(dr["F05T_Number"]);
                listF05T.Add(f05T);
            }
            return listF05T;
        }
        //データを登録する
        public static bool InsertData(F05T F05T)
        {
            // Returns the DAL's result unchanged; no field is checked or filled in here.
            return F05T_DAL.InsertByUtiwakeID(F05T);
        }

        //行番号を指定して該当データを変更する
        public static bool UpdateByLineNo(F05T F05T)
        {
            // The DAL receives the whole object, so its key fields as well as its data fields must
            // be set before calling.
            return F05T_DAL.UpdateDataByLineNo(F05T);
        }

        //行番号を指定してテーブルのデータを削除する
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {

            // The KDAT number, Utiwake ID and line number together name a single line.
            return F05T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }

        // 指定したテーブルのデータを削除する
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool bDelData = true;

            // The initial true is replaced by this result, so the caller gets exactly what
            // DeleteUtiwakeByUtiwakeID returns.
            bDelData = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return bDelData;
        }

    }
}
