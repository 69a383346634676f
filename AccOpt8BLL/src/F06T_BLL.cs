/*
 * Reads one breakdown table into lists of F06T objects and passes insert, update and delete calls
 * through to the data-access layer. GetData resolves the table name from the KDAT number and
 * Utiwake ID via KUIT_BLL, GetDataByTableName uses the caller's name, and GetDataBySort runs a
 * query built by the caller. Each then maps the same columns, with volume and price as double and
 * money as decimal, and turns empty or DBNull numbers into zero.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;

namespace AccOpt8BLL
{
    public class F06T_BLL
    {
        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す
        public static List<F06T> GetData(int nKDATNo, int nUtiwakeID)
        {
            // The lookup must come before the read because UtiwakeData_DAL needs the physical
            // table name as well as the two keys.
            string strTableName = KUIT_BLL.GetTableNameByUtiwakeID(nKDATNo, nUtiwakeID);

            List<F06T> listF06T = new List<F06T>();

            // When no rows come back, the loop is skipped and an empty list is returned.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F06T f06T = new F06T();
                // KDAT number, Utiwake ID, line number and LastIndex are converted without a
                // DBNull check, so a null in any of them throws InvalidCastException.
                f06T.F06T_KDAT_No = Convert.ToInt32(dr["F06T_KDAT_No"]);
                f06T.F06T_KUIT_UtiwakeID = Convert.ToInt32(dr["F06T_KUIT_UtiwakeID"]);
                f06T.F06T_LineNo = Convert.ToInt32(dr["F06T_LineNo"]);
                f06T.F06T_LastIndex = Convert.ToBoolean(dr["F06T_LastIndex"]);
                f06T.F06T_Kind = Convert.ToString(dr["F06T_Kind"]);
                f06T.F06T_Item = Convert.ToString(dr["F06T_Item"]);
                double Volume = (string.IsNullOrEmpty(dr["F06T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Volume"].ToString());
                f06T.F06T_Volume = Volume;
                double Price = (string.IsNullOrEmpty(dr["F06T_Price"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Price"].ToString());
                f06T.F06T_Price = Price;
                // Money keeps decimal precision, unlike volume and price.
                decimal Money = (string.IsNullOrEmpty(dr["F06T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F06T_Money"]);
                f06T.F06T_Money = Money;
                // A null Tekiyo becomes an empty string through Convert.ToString.
                f06T.F06T_Tekiyo = Convert.ToString(dr["F06T_Tekiyo"]);

                listF06T.Add(f06T);
            }
            return listF06T;
        }

        //指定したテーブルのデータを取得して引数と同じ値のものをリストで返す※2020/04/30
        public static List<F06T> GetDataByTableName(int nKDATNo, int nUtiwakeID, string strTableName)
        {

            List<F06T> listF06T = new List<F06T>();

            // The mapping is the same as in GetData but without the KUIT_BLL lookup, so the
            // caller's table name must match the two keys.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeData(strTableName, nKDATNo, nUtiwakeID);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F06T f06T = new F06T();
                f06T.F06T_KDAT_No = Convert.ToInt32(dr["F06T_KDAT_No"]);
                f06T.F06T_KUIT_UtiwakeID = Convert.ToInt32(dr["F06T_KUIT_UtiwakeID"]);
                f06T.F06T_LineNo = Convert.ToInt32(dr["F06T_LineNo"]);
                f06T.F06T_LastIndex = Convert.ToBoolean(dr["F06T_LastIndex"]);
                f06T.F06T_Kind = Convert.ToString(dr["F06T_Kind"]);
                f06T.F06T_Item = Convert.ToString(dr["F06T_Item"]);
                double Volume = (string.IsNullOrEmpty(dr["F06T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Volume"]);
                f06T.F06T_Volume = Volume;
                double Price = (string.IsNullOrEmpty(dr["F06T_Price"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Price"]);
                f06T.F06T_Price = Price;
                decimal Money = (string.IsNullOrEmpty(dr["F06T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F06T_Money"]);
                f06T.F06T_Money = Money;
                f06T.F06T_Tekiyo = Convert.ToString(dr["F06T_Tekiyo"]);
                listF06T.Add(f06T);
            }
            return listF06T;
        }
        //条件に合致する行を全て取得し、リストにした結果を返す
        public static List<F06T> GetDataBySort(string strQuery)
        {
            List<F06T> listF06T = new List<F06T>();

            // The query result must carry every F06T_ column read below, or the DataRow indexer
            // throws ArgumentException.
            DataTable dtblUtiwake = UtiwakeData_DAL.GetUtiwakeDataSort(strQuery);
            foreach (DataRow dr in dtblUtiwake.Rows)
            {
                // レコード返却用データを生成する
                F06T f06T = new F06T();
                f06T.F06T_KDAT_No = Convert.ToInt32(dr["F06T_KDAT_No"]);
                f06T.F06T_KUIT_UtiwakeID = Convert.ToInt32(dr["F06T_KUIT_UtiwakeID"]);
                f06T.F06T_LineNo = Convert.ToInt32(dr["F06T_LineNo"]);
                f06T.F06T_LastIndex = Convert.ToBoolean(dr["F06T_LastIndex"]);
                f06T.F06T_Kind = Convert.ToString(dr["F06T_Kind"]);
                f06T.F06T_Item = Convert.ToString(dr["F06T_Item"]);
                double Volume = (string.IsNullOrEmpty(dr["F06T_Volume"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Volume"]);
                f06T.F06T_Volume = Volume;
                double Price = (string.IsNullOrEmpty(dr["F06T_Price"].ToString()))
                    ? 0 : Convert.ToDouble(dr["F06T_Price"]);
                f06T.F06T_Price = Price;
                decimal Money = (string.IsNullOrEmpty(dr["F06T_Money"].ToString()))
                    ? 0 : Convert.ToDecimal(dr["F06T_Money"]);
                f06T.F06T_Money = Money;
                f06T.F06T_Tekiyo = Convert.ToString(dr["F06T_Tekiyo"]);
                listF06T.Add(f06T);
            }
            return listF06T;
        }
        //棚卸データを登録する
        public static bool InsertData(F06T F06T)
        {
            // The result of the DAL insert is passed back unchanged.
            return F06T_DAL.InsertByUtiwakeID(F06T);
        }


        //行番号を指定して該当データを変更する
        public static bool UpdateByLineNo(F06T F06T)
        {
            // The object is handed over whole, so its key fields must already identify the line to
            // change.
            return F06T_DAL.UpdateDataByLineNo(F06T);
        }


        //行番号を指定して棚卸資産テーブルを削除する
        public static bool DeleteByLineNo(int nKDatNo, int nUtiwakeID, int nLineNo)
        {
            // Only the line named by all three keys is targeted.
            return F06T_DAL.DeleteDataByLineNo(nKDatNo, nUtiwakeID, nLineNo);
        }
        // 棚卸資産テーブルを削除する
        public static bool DeleteData(string strTblName, int nKDATNo, int nUtiwakeID)
        {
            bool bDelData = true;

            // This uses UtiwakeData_DAL with an explicit table name rather than F06T_DAL. Its
            // result replaces the initial true.
            bDelData = UtiwakeData_DAL.DeleteUtiwakeByUtiwakeID(strTblName, nKDATNo, nUtiwakeID);
            return bDelData;
        }

    }
}
