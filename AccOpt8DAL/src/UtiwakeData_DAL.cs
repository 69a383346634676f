using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 内訳データ（F01T～F22T）共通のデータアクセス
    /// </summary>
    public class UtiwakeData_DAL
    {
        #region"メンバー変数"
        /// <summary>
        /// テーブルの列名（列位置順）
        /// </summary>
        private static readonly Dictionary<string, List<string>> dicColumns = new Dictionary<string, List<string>>();

        /// <summary>
        /// 編集No・項目No → DBフィールドNo
        /// </summary>
        private static readonly Dictionary<string, int> dicDBFieldNo = new Dictionary<string, int>();
        #endregion

        /// <summary>
        /// 指定した内訳のデータを行番号順に取得
        /// </summary>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static DataTable GetUtiwakeData(string strTableName, int nKDATNo, int nUtiwakeID)
        {
            return Select("SELECT * FROM " + strTableName + " WHERE " + strTableName + "_KDAT_No = @KDAT_No AND "
                + strTableName + "_KUIT_UtiwakeID = @UtiwakeID ORDER BY " + strTableName + "_LineNo",
                P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID));
        }

        /// <summary>
        /// 並び替えSQLでデータを取得（SQLが空の時は空の表）
        /// </summary>
        /// <param name="strSQL">SQL文</param>
        /// <returns></returns>
        public static DataTable GetUtiwakeDataSort(string strSQL)
        {
            if (string.IsNullOrEmpty(strSQL))
            {
                return new DataTable();
            }
            return Select(strSQL);
        }

        /// <summary>
        /// 小計SQLでデータを取得
        /// </summary>
        /// <param name="strSQL">SQL文</param>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static DataTable GetUtiwakeDataMiniTotal(string strSQL, int nKDATNo, int nUtiwakeID)
        {
            return Select(strSQL);
        }

        /// <summary>
        /// 指定した内訳のデータを全て削除
        /// </summary>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static bool DeleteUtiwakeByUtiwakeID(string strTableName, int nKDATNo, int nUtiwakeID)
        {
            return TryExecute("DELETE FROM " + strTableName + " WHERE " + strTableName + "_KDAT_No = @KDAT_No AND "
                + strTableName + "_KUIT_UtiwakeID = @UtiwakeID", P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID));
        }

        /// <summary>
        /// DBフィールドNo（列位置－1）の列名を取得
        /// </summary>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nDBFieldNo">DBフィールドNo</param>
        /// <returns></returns>
        public static string GetColumnNameByTableNameWithDBFieldNo(string strTableName, int nDBFieldNo)
        {
            List<string> lstColumns = GetColumns(strTableName);
            return nDBFieldNo >= 0 && nDBFieldNo < lstColumns.Count ? lstColumns[nDBFieldNo] : string.Empty;
        }

        /// <summary>
        /// テーブルの列名を列位置順に取得
        /// </summary>
        internal static List<string> GetColumns(string strTableName)
        {
            List<string> lstColumns;
            if (!dicColumns.TryGetValue(strTableName, out lstColumns))
            {
                lstColumns = new List<string>();
                foreach (DataRow row in Select("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() "
                    + "AND TABLE_NAME = @TableName ORDER BY ORDINAL_POSITION", P("@TableName", strTableName)).Rows)
                {
                    lstColumns.Add(Convert.ToString(row[0]));
                }
                dicColumns[strTableName] = lstColumns;
            }
            return lstColumns;
        }

        /// <summary>
        /// 接続先を変えた時にキャッシュを消す
        /// </summary>
        internal static void ClearCache()
        {
            dicColumns.Clear();
            dicDBFieldNo.Clear();
        }

        /// <summary>
        /// 1行登録（全列）
        /// </summary>
        internal static bool InsertData(string strTableName, object objData)
        {
            List<string> lstColumns = GetColumns(strTableName);
            List<SqlParameter> lstParam = new List<SqlParameter>();
            string strValues = string.Empty;
            foreach (string strColumn in lstColumns)
            {
                strValues += (strValues.Length > 0 ? "," : "") + "@" + strColumn;
                lstParam.Add(P("@" + strColumn, objData.GetType().GetProperty(strColumn).GetValue(objData, null)));
            }
            return TryExecute("INSERT INTO " + strTableName + " (" + string.Join(",", lstColumns) + ") VALUES (" + strValues + ")", lstParam.ToArray());
        }

        /// <summary>
        /// 行番号指定の更新（キー以外の全列）
        /// </summary>
        internal static bool UpdateDataByLineNo(string strTableName, object objData)
        {
            List<SqlParameter> lstParam = new List<SqlParameter>();
            string strSet = string.Empty;
            foreach (string strColumn in GetColumns(strTableName))
            {
                lstParam.Add(P("@" + strColumn, objData.GetType().GetProperty(strColumn).GetValue(objData, null)));
                if (strColumn != strTableName + "_KDAT_No" && strColumn != strTableName + "_KUIT_UtiwakeID" && strColumn != strTableName + "_LineNo")
                {
                    strSet += (strSet.Length > 0 ? "," : "") + strColumn + " = @" + strColumn;
                }
            }
            return TryExecute("UPDATE " + strTableName + " SET " + strSet + " WHERE " + strTableName + "_KDAT_No = @" + strTableName + "_KDAT_No AND "
                + strTableName + "_KUIT_UtiwakeID = @" + strTableName + "_KUIT_UtiwakeID AND " + strTableName + "_LineNo = @" + strTableName + "_LineNo", lstParam.ToArray());
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        internal static bool DeleteDataByLineNo(string strTableName, int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return TryExecute("DELETE FROM " + strTableName + " WHERE " + strTableName + "_KDAT_No = @KDAT_No AND " + strTableName
                + "_KUIT_UtiwakeID = @UtiwakeID AND " + strTableName + "_LineNo = @LineNo", P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID), P("@LineNo", nLineNo));
        }

        /// <summary>
        /// 画面レイアウトの項目Noに当たる値を返す（IFMTのDBフィールドNoの列）
        /// </summary>
        internal static T GetValueByIFMTNo<T>(object objData, string strTableName, int nEditID, int nIFMTNo)
        {
            int nDBFieldNo;
            string strKey = nEditID + "," + nIFMTNo;
            if (!dicDBFieldNo.TryGetValue(strKey, out nDBFieldNo))
            {
                DataTable dtbl = IFMT_DAL.GetIFMTInfoByEditIDByNo(nEditID, nIFMTNo);
                nDBFieldNo = dtbl.Rows.Count == 0 ? -1 : Convert.ToInt32(dtbl.Rows[0]["IFMT_DBFieldNo"]);
                dicDBFieldNo[strKey] = nDBFieldNo;
            }
            string strColumn = GetColumnNameByTableNameWithDBFieldNo(strTableName, nDBFieldNo);
            object value = strColumn == string.Empty ? null : objData.GetType().GetProperty(strColumn).GetValue(objData, null);
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト。R6.3.1以前の書式では先頭 nSkip 項目を除く（UchiwakeData_BLL.CheckNullData の並びに合わせる）
        /// </summary>
        internal static List<string> GetListData(object objData, string strTableName, int nEditID, int nR6EditID, int nSkip)
        {
            bool bR60301Format = nR6EditID != 0 && KDATDB.KDAT_DATT_DatAtEnd >= OPT8DBIF_DAL.R60301;
            DataTable dtbl = IFMT_DAL.GetIFMTInfoByEditID(bR60301Format ? nR6EditID : nEditID);
            List<string> lst = new List<string>();
            for (int i = bR60301Format ? 0 : nSkip; i < dtbl.Rows.Count; i++)
            {
                string strColumn = GetColumnNameByTableNameWithDBFieldNo(strTableName, Convert.ToInt32(dtbl.Rows[i]["IFMT_DBFieldNo"]));
                lst.Add(strColumn == string.Empty ? string.Empty : Convert.ToString(objData.GetType().GetProperty(strColumn).GetValue(objData, null)));
            }
            return lst;
        }
    }
}
