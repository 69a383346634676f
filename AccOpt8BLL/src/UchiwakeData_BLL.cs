/*
 * Builds SQL text for the data-form tables and answers per-item questions from the IFMT item
 * definitions. MakeSQL assembles a grouped summary query from GetSumQuery, GetWhere2Query and
 * GetSchemaNameTable, joining CBIT for type-4 fields. It leaves column names and counts in static
 * fields for callers to read afterwards. MakeSQL_Sort builds a plain sorted row query from a KUIT
 * record. GetTitlePrint, PrintOut, GetListType, CheckNullData and GetFieldInfo each call
 * IFMT_BLL.GetN010ListHeaderInfo and then scan IFMT_BLL.lstIFMT, so they work from whatever that
 * shared list holds after the call.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace AccOpt8BLL
{
    /// <summary>
    /// データ帳表画面用ビジネスロジック
    /// </summary>
    public class UchiwakeData_BLL
    {
        #region"メンバー変数"
        /// <summary>
        /// Holds the column names of the grouping fields from the last MakeSQL call. MakeSQL
        /// replaces this array with its own four-slot array, so slots past nTitleFieldName are
        /// null.
        /// </summary>
        public static string[] TitleFieldName = new string[4];
        /// <summary>
        /// Number of valid entries in TitleFieldName, set at the end of MakeSQL.
        /// </summary>
        public static int nTitleFieldName = 0;
        /// <summary>
        /// Count of SUM columns (MYTOTAL0, MYTOTAL1, ...) in the last query, set by GetSumQuery
        /// during MakeSQL.
        /// </summary>
        public static int nMoneyField = 0;
        public static int[] IndexMoneyField = null;
        #endregion

        /// <summary>
        /// Export用SQL文作成処理
        /// </summary>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nKDATNo">科目No.</param>
        /// <param name="nUtiwakeID">内訳No.</param>
        /// <param name="nEditID">編集No.</param>        
        /// <returns></returns>
        public static string MakeSQL(string strTableName, int nModeFilter, int nKDATNo, int nUtiwakeID, int nEditID, string strFieldnoSTR)
        {
            string strSQL = null;
            string strSumQuery = null;
            string strFromQuery = null;
            string strWhereQuery = null;
            string strWhere2Query = null;
            string strGroupQuery = null;
            string strSortQuery = null;

            int[] nDBFieldNo = new int[5];
            string[] strCellStr = new string[4];
            string[] strNewSqlString_LEFT = new string[4];
            int nCellStrLen = 0;

            int nCnt = 0;
            int nZeiStrLen = 0;
            int i = 0, j = 0;
            // strFieldnoSTR is read one character at a time and commas are skipped, so each item
            // number must be a single digit. For example, "1,3" looks up the DB field numbers of
            // items 1 and 3 and sets nCellStrLen to 2.
            nZeiStrLen = strFieldnoSTR.Length;

            j = 0;
            for (i = 0; i < nZeiStrLen; i++)
            {
                if (strFieldnoSTR[i] != ',')
                {
                    nDBFieldNo[j] = IFMT_DAL.GetDBFieldNoByEditNoByIFMTNo(nEditID, int.Parse(strFieldnoSTR[i].ToString()));
                    nCellStrLen++;
                    j++;
                }
            }
            // GetSumQuery returns "SELECT " followed by one SUM(...) AS MYTOTALn column per type-2
            // item, each ending in a comma. The first grouping column appended below therefore
            // needs no leading comma of its own.
            strSumQuery = GetSumQuery(strTableName, nKDATNo, nEditID);
            //F11F12の時対策
            strFromQuery = "FROM " + strTableName + " ";
            // Numbers are concatenated into the text. The table name serves both as the table and
            // as the prefix of its own columns; for example, table T gives T.T_KDAT_No.
            strWhereQuery = "WHERE " + strTableName + "." + strTableName + "_KDAT_No = " + nKDATNo.ToString() + " AND " + strTableName + "." + strTableName + "_KUIT_UtiwakeID=" + nUtiwakeID.ToString() + " ";
            // GetWhere2Query opens " AND (" with one "<> 0" test per money column, joined by OR.
            // The loop then adds IS NOT NULL tests, and the parenthesis is closed after the loop.
            // A row passes when any amount is non-zero or any grouping field is filled.
            strWhere2Query = GetWhere2Query(strTableName, nKDATNo, nEditID);
            strGroupQuery = "GROUP BY ";
            strSortQuery = "ORDER BY ";
            nCnt = 0;
            //NULL検索追加
            for (i = 0; i <= nCellStrLen - 1; i++)
            {
                // ORDINAL_POSITION counts from 1, so DB field number n is looked up as position
                // n+1. For example, DB field 2 resolves to the table's third column.
                strCellStr[i] = GetSchemaNameTable(strTableName, nDBFieldNo[i] + 1);
                if (i > 0)
                {
                    strSumQuery += ",";
                }
                strSumQuery += strTableName + "." + strCellStr[i];

                //NULL対策
                strWhere2Query += " OR " + strTableName + "." + strCellStr[i] + " IS NOT NULL ";

                //F11F12の時対策
                if (IFMT_DAL.GetIFMTFType(nKDATNo, nEditID, nDBFieldNo[i]) == 4)
                {
                    int nComboID = IFMT_DAL.GetComboIDByDBFieldNo(nKDATNo, nEditID, nDBFieldNo[i]);
                    string strExpr = "Expr" + (nCnt + 1).ToString();

                    // The first type-4 field uses a plain CBIT join. Later ones use aliases
                    // CBIT_1, CBIT_2, ..., and each such join ends with ")", matched by as many
                    // "(" placed after FROM. For example, with three type-4 fields FROM becomes
                    // "FROM (( T", and joins 1 and 2 each close one.
                    if (nCnt > 0)
                    {
                        //GROUP BY句
                        strGroupQuery += ",CBIT_" + nCnt.ToString() + ".CBIT_ListNo," + strCellStr[i] + " ";
                        //ORDER BY句
                        strSortQuery += "," + strExpr + " ";
                        //CBIT→→リスト番号
                        strSumQuery += ",CBIT_" + nCnt.ToString() + ".CBIT_ListNo AS " + strExpr + " ";
                        //FROM句
                        string strSqlString_LEFT = string.Empty;
                        strNewSqlString_LEFT[nCnt] = "LEFT JOIN CBIT AS CBIT_" + nCnt.ToString() + " ON " + strTableName + "." + strTableName + "_KDAT_No = CBIT_" + nCnt.ToString() + ".CBIT_KDAT_No AND " + strTableName + "." + strCellStr[i] + " = CBIT_" + nCnt.ToString() + ".CBIT_ListName And CBIT_" + nCnt.ToString() + ".CBIT_ID = " + nComboID.ToString() + " ";
                        strNewSqlString_LEFT[nCnt] = strNewSqlString_LEFT[nCnt] + ") ";

                        for (int k = 0; k <= nCnt - 1; k++)
                        {
                            strSqlString_LEFT += "(";
                        }
                        strFromQuery = "FROM " + strSqlString_LEFT + " " + strTableName + " ";
                    }
                    else
                    {
                        //GROUP BY句
                        if (strGroupQuery.Length > "GROUP BY ".Length)
                        {
                            strGroupQuery += ",";
                        }
                        strGroupQuery += "CBIT.CBIT_ListNo," + strTableName + "." + strCellStr[i] + " ";

                        //ORDER BY句
                        if (strSortQuery.Length > "ORDER BY ".Length)
                        {
                            strSortQuery += ",";
                        }
                        strSortQuery += strExpr + " ";
                        //CBIT→→リスト番号
                        strSumQuery += ",CBIT.CBIT_ListNo AS " + strExpr + " ";
                        //FROM句
                        strNewSqlString_LEFT[nCnt] = "LEFT JOIN CBIT ON " + strTableName + "." + strTableName + "_KDAT_No = CBIT.CBIT_KDAT_No AND " + strTableName + "." + strCellStr[i] + " = CBIT.CBIT_ListName And CBIT.CBIT_ID = " + nComboID.ToString() + " ";
                    }
                    // nCnt counts the joined fields and indexes strNewSqlString_LEFT, which has
                    // four slots.
                    nCnt++;
                }
                else
                {
                    //also add "," before added text into strSortQuery
                    if (strSortQuery.Length > "ORDER BY ".Length)
                    {
                        strSortQuery += ",";
                    }

                    //GROUP BY句
                    if (strGroupQuery.Length > "GROUP BY ".Length)
                    {
                        strGroupQuery += ",";
                    }
                    // Fields that are not type 4 are grouped and sorted by the column itself, in
                    // the order they appear in strFieldnoSTR.
                    strGroupQuery += strTableName + "." + strCellStr[i] + " ";

                    //ORDER BY句
                    strSortQuery += strTableName + "." + strCellStr[i] + " ";
                }
            }
            if (strSumQuery != ",")
            {
                strSumQuery += " ";
            }

            // The statement is terminated and WHERE2's parenthesis closed only after the loop,
            // because the loop keeps extending these clauses.
            strSortQuery += ";";
            // add parentheses
            strWhere2Query += ") ";
            // Unused join slots are null, and concatenating null in C# adds nothing. Up to four
            // joins therefore appear in slot order between FROM and WHERE.
            strSQL = strSumQuery + strFromQuery + strNewSqlString_LEFT[0] + strNewSqlString_LEFT[1] + strNewSqlString_LEFT[2] + strNewSqlString_LEFT[3] + strWhereQuery + strWhere2Query + strGroupQuery + strSortQuery;
            // These static results are overwritten on every call and shared by all callers, so
            // read them right after the MakeSQL call whose query they describe.
            TitleFieldName = strCellStr;
            nTitleFieldName = nCellStrLen;
            return strSQL;
        }

        /// <summary>
        /// MakeSQL_Sort
        /// </summary>
        /// <param name="kuit">kuit</param>
        /// <param name="strComboSort">strComboSort</param>
        /// <returns></returns>
        public static string MakeSQL_Sort(KUIT kuit, string strComboSort)
        {
            // Builds a SELECT of the whole row, sorted by the item numbers listed in strComboSort.
            // It then sorts by _LastIndex and, when KUIT_MoneySort is set, by _Money descending.
            string strSQL = string.Empty;

            //コンボボックスの内容を格納
            string strTableName = kuit.KUIT_TableName;
            int nUtiwakeID = kuit.KUIT_UtiwakeID;
            int nEditID = kuit.KUIT_EditID;
            int nKDATNo = kuit.KUIT_KDAT_No;
            bool bMoneySort = kuit.KUIT_MoneySort;
            //SQL作成
            string strSQLSUM = "";
            string strSelectString = "";
            string strFromString = "";
            string strSQLWHERE = "";
            string strSQLORDER = "";
            string[] strNewSqlString = new string[4];
            int li_MaxRow = 0;
            short[] nComboRow = new short[5];
            short CntX = 0;
            string strSqlString_LEFT = string.Empty;
            int i = 0;
            bool b_add_flag = false;

            b_add_flag = false;

            li_MaxRow = 0;
            // strComboSort is read as single digits at even positions, so it must be
            // comma-separated with odd length. For example, "1,2,0" gives items 1, 2, 0 and
            // li_MaxRow 3. nComboRow holds at most five entries.
            for (i = 0; i <= strComboSort.Length; i += 2)
            {
                nComboRow[li_MaxRow] = Convert.ToInt16(strComboSort.Substring(i, 1));
                li_MaxRow++;
            }

            strSelectString = "SELECT " + strTableName + ".* ";

            strFromString = "FROM " + strTableName + " ";

            strSQLWHERE = " WHERE " + strTableName + "." + strTableName + "_KDAT_No = " + nKDATNo.ToString() + "  AND " + strTableName + "." + strTableName + "_KUIT_UtiwakeID=" + nUtiwakeID.ToString() + " ";

            strSQLORDER = "ORDER BY ";

            for (i = 0; i <= li_MaxRow - 1; i++)
            {
                // Item 0 ends the list early. With money sort, the query is returned sorted by the
                // items so far and then by _Money DESC, without _LastIndex. Without money sort, an
                // empty string is returned; for example, "0,1,2" yields "" when KUIT_MoneySort is
                // false.
                if (nComboRow[i] == 0)
                {

                    if (bMoneySort == true)
                    {
                        if (strSQLORDER.Length > "ORDER BY ".Length)
                        {
                            strSQLORDER += ",";
                        }
                        strSQLORDER += strTableName + "." + strTableName + "_Money DESC ;";
                        strSQL = strSelectString + strFromString + strNewSqlString[0] + strNewSqlString[1] + strNewSqlString[2] + strNewSqlString[3] + strSQLWHERE + strSQLORDER;

                    }
                    else
                    {
                        strSQL = "";
                    }

                    return strSQL;
                }
                string sColumnName = "";

                // Reads the first IFMT row for the item number and takes type, combo ID and DB
                // field number from it. The DAL then turns the DB field number into a column name.
                DataTable dtbl = IFMT_DAL.GetIFMTInfoByEditIDByNo(nEditID, nComboRow[i]);

                int nAttribute1 = Convert.ToInt32(dtbl.Rows[0]["IFMT_Attribute1"]);//フィールド属性1
                int nAttribute2 = Convert.ToInt32(dtbl.Rows[0]["IFMT_Attribute2"]);//対外コンボID
                int nIFMTDBFieldNo = Convert.ToInt32(dtbl.Rows[0]["IFMT_DBFieldNo"]);//DBﾌｨｰﾙﾄﾞNo

                sColumnName = UtiwakeData_DAL.GetColumnNameByTableNameWithDBFieldNo(strTableName, nIFMTDBFieldNo);

                // Type-4 fields sort by the joined CBIT_ListNo. The alias is "Expr" followed by
                // CntX's text and then "1", so the first such field is Expr01 and the second is
                // Expr11.
                if (nAttribute1 == 4)
                {
                    // From the second type-4 field on, joins get aliases CBIT_1, CBIT_2, ... and a
                    // closing ")". CntX "(" are placed after FROM, as in MakeSQL.
                    if (CntX > 0)
                    {
                        strSQLORDER += ",Expr" + CntX.ToString() + 1.ToString() + " ";
                        strSelectString += ",CBIT_" + CntX.ToString() + ".CBIT_ListNo AS Expr" + CntX.ToString() + 1.ToString() + " ";

                        strNewSqlString[CntX] = "LEFT JOIN CBIT AS CBIT_" + CntX.ToString() + " ON " + strTableName + "." + strTableName + "_KDAT_No = CBIT_" + CntX.ToString() + ".CBIT_KDAT_No AND " + strTableName + "." + sColumnName + " = CBIT_" + CntX.ToString() + ".CBIT_ListName And CBIT_" + CntX.ToString() + ".CBIT_ID = " + nAttribute2.ToString() + " ";
                        strNewSqlString[CntX] = strNewSqlString[CntX] + ") ";

                        strSqlString_LEFT = "";
                        for (int j = 0; j <= CntX - 1; j++)
                        {
                            strSqlString_LEFT += "(";
                        }
                        strFromString = "FROM " + strSqlString_LEFT + " " + strTableName + " ";

                    }
                    else
                    {
                        if (strSQLORDER.Length > "ORDER BY ".Length && !strSQLORDER.EndsWith(","))
                        {
                            strSQLORDER += ",";
                        }
                        strSQLORDER += "Expr" + CntX.ToString() + 1.ToString() + " ";
                        strSelectString += ",CBIT.CBIT_ListNo AS Expr" + CntX.ToString() + 1.ToString() + " ";


                        strNewSqlString[CntX] = "LEFT JOIN CBIT ON " + strTableName + "." + strTableName + "_KDAT_No = CBIT.CBIT_KDAT_No AND " + strTableName + "." + sColumnName + " = CBIT.CBIT_ListName And CBIT.CBIT_ID = " + nAttribute2.ToString() + " ";

                    }
                    CntX += 1;
                }
                else
                {
                    // Other fields sort by their own column, in list order.
                    if (strSQLORDER.Length > "ORDER BY ".Length)
                    {
                        strSQLORDER += ",";
                    }

                    strSQLORDER += strTableName + "." + sColumnName + " ";
                }
            }

            // b_add_flag is always false at this point. Whenever the loop finishes without meeting
            // item 0, _LastIndex is therefore added after the item sort keys.
            if (b_add_flag == false)
            {
                if (strSQLORDER.Length > "ORDER BY ".Length)
                {
                    strSQLORDER += ",";
                }

                strSQLORDER += strTableName + "_LastIndex ";
                b_add_flag = true;
            }
            // Money sort comes last, after _LastIndex, so it only orders rows that tie on every
            // earlier key.
            if (bMoneySort == true)//金額ソート有
            {
                if (strSQLORDER.Length > "ORDER BY ".Length)
                {
                    strSQLORDER += ",";
                }
                strSQLORDER += strTableName + "." + strTableName + "_Money DESC ";

            }
            // As in MakeSQL, null join slots add nothing to the string.
            strSQL = strSelectString + strFromString + strNewSqlString[0] + strNewSqlString[1] + strNewSqlString[2] + strNewSqlString[3] + strSQLWHERE + strSQLORDER;

            return strSQL;
        }

        /// <summary>
        /// 指定した出力編集Noのすべての集計設定を取得し、
        /// 各IFMTで所持している金額フィールドの並び順のリストを返す
        /// </summary>
        /// <param name="nEditID"></param>
        /// <returns></returns>
        public static List<int> GetListIndexMoney(int nEditID)
        {
            // Returns the IFMT_No of each money-field row, in the order IFMT_DAL returns them. No
            // rows gives an empty list, not null.
            List<int> arrIndexMoney = new List<int>();
            DataTable dtblMoney = IFMT_DAL.GetIFMTMoneyField(nEditID);
            foreach (DataRow row in dtblMoney.Rows)
            {
                arrIndexMoney.Add(Convert.ToInt32(row["IFMT_No"]));
            }
            return arrIndexMoney;
        }

        /// <summary>
        /// GetTitlePrint
        /// </summary>
        /// <param name="editID">editID</param>
        /// <returns></returns>
        public static List<string> GetTitlePrint(int editID)
        {
            List<string> lst = new List<string>();

            // Some edit IDs (4, 5, 9, 11, 13 to 17) are replaced by a hundredfold value before
            // headers are loaded; for example, 13 becomes 1300. Other IDs are used unchanged.
            switch (editID)
            {
                case 4:
                    editID = 400; break;
                case 5:
                    editID = 500; break;
                case 9:
                    editID = 900; break;
                case 11:
                    editID = 1100; break;
                case 13:
                    editID = 1300; break;
                case 14:
                    editID = 1400; break;
                case 15:
                    editID = 1500; break;
                case 16:
                    editID = 1600; break;
                case 17:
                    editID = 1700; break;
            }
            IFMT_BLL.GetN010ListHeaderInfo(editID);
            for (int i = 0; i < IFMT_BLL.lstIFMT.Count; i++)
            {
                // Only items of the (possibly replaced) edit ID with IFMT_Attribute3 equal to 1
                // contribute their names, in lstIFMT order.
                if (IFMT_BLL.lstIFMT[i].IFMT_KUIT_EditID == editID
                    && IFMT_BLL.lstIFMT[i].IFMT_Attribute3 == 1)
                {
                    lst.Add(IFMT_BLL.lstIFMT[i].IFMT_Name);
                }
            }

            return lst;
        }

        /// <summary>
        /// 指定した位置の列名を取得
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="nTableFieldNo"></param>
        /// <returns></returns>
        private static string GetSchemaNameTable(string strTableName, int nTableFieldNo)
        {
            string strSQL;
            string colName = "";
            SqlHelper.DBConnection dBConnection = new SqlHelper.DBConnection();

            // The table name is passed as a parameter, while the position is inserted as text. For
            // example, table T and position 3 look up T's third column.
            strSQL = "select COLUMN_NAME from INFORMATION_SCHEMA.columns where table_name = @TableName and ORDINAL_POSITION = " + nTableFieldNo.ToString() + ";";
            SqlParameter[] parameters = { new SqlParameter("@TableName", strTableName) };

            DataTable dtbl = dBConnection.executeSelectQuery(strSQL, parameters);

            // If several rows match, for example the same table name in more than one schema, the
            // last one wins. No match returns an empty string.
            foreach (DataRow row in dtbl.Rows)
            {
                colName = row[0].ToString();
            }

            return colName;
        }

        /// <summary>
        /// SUM句
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nEditID"></param>
        /// <returns></returns>
        private static string GetSumQuery(string strTableName, int nKDATNo, int nEditID)
        {
            string strSQL = string.Empty;
            string strSumQuery = "SELECT ";
            string strField = string.Empty;
            string strMoneyField;

            DataTable dtblMstIFMT;
            int moneyCnt = 0;

            dtblMstIFMT = IFMT_DAL.GetIFMTInfoByEditID(nEditID);

            for (int i = 0; i < dtblMstIFMT.Rows.Count; i++)
            {
                // Only items of type 2 are summed. Each yields SUM(T.col) AS MYTOTALn, with n
                // counting from 0; for example, two such items give "SELECT  SUM(T.a) AS MYTOTAL0,
                // SUM(T.b) AS MYTOTAL1,".
                if (Convert.ToInt32(dtblMstIFMT.Rows[i]["IFMT_Attribute1"]) == 2)
                {
                    System.Console.WriteLine(dtblMstIFMT.Rows[i]["IFMT_Attribute1"].ToString());
                    strMoneyField = (Convert.ToInt32(dtblMstIFMT.Rows[i]["IFMT_DBFieldNo"]) + 1).ToString();
                    strField = GetSchemaNameTable(strTableName, Convert.ToInt32(strMoneyField));

                    strSumQuery += " SUM(" + strTableName + "." + strField + ") AS MYTOTAL" + moneyCnt.ToString() + ",";
                    // moneyCnt numbers the aliases and, at the end, is the value stored in
                    // nMoneyField.
                    moneyCnt++;
                }
            }
            //金額項目の要素数を保存しておく
            nMoneyField = moneyCnt;

            strSQL = strSumQuery;

            return strSQL;
        }

        /// <summary>
        /// WHERE2句
        /// </summary>
        /// <param name="nKDATNo"></param>
        /// <param name="nEditID"></param>
        /// <returns></returns>
        private static string GetWhere2Query(string strTableName, int nKDATNo, int nEditID)
        {
            string strSQL;
            string strWhere2Query = " AND (";
            string strField = string.Empty;
            string strMoneyField;

            DataTable dtblMstIFMT;
            short CntX = 0;

            dtblMstIFMT = IFMT_DAL.GetIFMTInfoByEditID(nEditID);

            for (int i = 0; i < dtblMstIFMT.Rows.Count; i++)
            {
                if (Convert.ToInt32(dtblMstIFMT.Rows[i]["IFMT_Attribute1"]) == 2)
                {
                    // CntX only decides whether an OR separator is needed, so the first money
                    // column has none. For example, columns a and b give " AND (T.a <> 0 OR T.b <>
                    // 0 ", with the parenthesis left open for MakeSQL to close.
                    if (CntX != 0)
                    {
                        strWhere2Query += " OR ";
                    }

                    System.Console.WriteLine(dtblMstIFMT.Rows[i]["IFMT_Attribute1"].ToString());
                    strMoneyField = (Convert.ToInt32(dtblMstIFMT.Rows[i]["IFMT_DBFieldNo"]) + 1).ToString();
                    strField = GetSchemaNameTable(strTableName, Convert.ToInt32(strMoneyField));
                    strWhere2Query = strWhere2Query + strTableName + "." + strField + " <> 0 ";
                    CntX++;
                }
            }

            strSQL = strWhere2Query;

            return strSQL;
        }

        /// <summary>
        /// 指定した項目が印刷対象外かどうかを返す
        /// </summary>
        /// <returns>bool</returns>
        public static bool PrintOut(int editID, int fieldNo)
        {
            IFMT_BLL.GetN010ListHeaderInfo(editID);
            // Starts as true and turns false only when an item with this edit ID and number has
            // IFMT_Attribute3 equal to 1. Unlike GetTitlePrint, this method does not remap the
            // edit ID.
            bool b = true;
            for (int i = 0; i < IFMT_BLL.lstIFMT.Count; i++)
            {
                if (IFMT_BLL.lstIFMT[i].IFMT_KUIT_EditID == editID
                  && IFMT_BLL.lstIFMT[i].IFMT_No == fieldNo
                  && IFMT_BLL.lstIFMT[i].IFMT_Attribute3 == 1)
                {
                    b = false;
                }
            }
            return b;
        }

        /// <summary>
        /// CheckNullData
        /// </summary>
        /// <param name="nEditID">nEditID</param>
        /// <param name="lstValue">lstValue</param>
        /// <returns>bool</returns>
        public static bool CheckNullData(int nEditID, List<string> lstValue)
        {
            List<int> attribute = new List<int>();
            attribute = GetListType(nEditID);
            // For some edit IDs the leading entries are dropped so the list lines up with lstValue
            // by index. For 5 and 13, RemoveAt(6) runs after two removals and so drops what was
            // index 8.
            switch (nEditID)
            {
                case 2:
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(0);
                    break;
                case 3:
                    attribute.RemoveAt(0);
                    break;
                case 4:
                    attribute.RemoveAt(0);
                    break;
                case 5:
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(6);
                    break;
                case 6:
                    attribute.RemoveAt(0);
                    break;
                case 9:
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(0);
                    break;
                case 10:
                    attribute.RemoveAt(0);
                    break;
                case 11:
                    attribute.RemoveAt(0);
                    break;
                case 13:
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(0);
                    attribute.RemoveAt(6);
                    break;
                case 20:
                    attribute.RemoveAt(0);
                    break;
                case 21:
                    attribute.RemoveAt(0);
                    break;
                case 22:
                    attribute.RemoveAt(0);
                    break;
            }
            // lstValue is read by the same index and must have at least as many entries as remain
            // in attribute. Types 1 and 4 count as filled when non-blank after trimming, and types
            // 2, 3 and 5 when they parse as a non-zero number. Entries of -1 and other types are
            // ignored.
            for (int i = 0; i < attribute.Count; i++)
            {
                switch (attribute[i])
                {
                    case 1:
                    case 4:
                        if (lstValue[i].Trim() != string.Empty)
                        {
                            return true;
                        }
                        break;
                    case 2:
                    case 3:
                    case 5:
                        double d = 0;
                        if (double.TryParse(lstValue[i], out d) && d != 0)
                        {
                            return true;
                        }
                        break;
                }
            }
            // True means the row has some content. For example, types {2, 1} with values {"0", "
            // "} return false, while {"0", "x"} return true.
            return false;
        }

        /// <summary>
        /// GetListType
        /// </summary>
        /// <param name="editID">editID</param>
        /// <returns></returns>
        public static List<int> GetListType(int editID)
        {
            IFMT_BLL.GetN010ListHeaderInfo(editID);
            List<int> lst = new List<int>();
            for (int i = 0; i < IFMT_BLL.lstIFMT.Count; i++)
            {
                // Items of other edit IDs are skipped. Items with IFMT_Attribute3 other than 1
                // keep their position as -1, so indexes still match the full item list.
                if (IFMT_BLL.lstIFMT[i].IFMT_KUIT_EditID == editID)
                {
                    if (IFMT_BLL.lstIFMT[i].IFMT_Attribute3 == 1)
                    {
                        lst.Add(IFMT_BLL.lstIFMT[i].IFMT_Attribute1);
                    }
                    else
                    {
                        lst.Add(-1);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// GetFieldInfo
        /// </summary>
        /// <param name="editID">editID</param>
        /// <returns></returns>
        public static string GetFieldInfo(int editID)
        {
            // Only 5, 13, 15 and 17 are multiplied by 100 here, a narrower set than in
            // GetTitlePrint.
            if (editID == 5)
            {
                editID = 500;
            }
            if (editID == 15)
            {
                editID = 1500;
            }
            if (editID == 13)
            {
                editID = 1300;
            }
            if (editID == 17)
            {
                editID = 1700;
            }
            IFMT_BLL.GetN010ListHeaderInfo(editID);
            string strFieldInfo = string.Empty;
            for (int i = 0; i < IFMT_BLL.lstIFMT.Count; i++)
            {
                if (IFMT_BLL.lstIFMT[i].IFMT_KUIT_EditID == editID
                    && IFMT_BLL.lstIFMT[i].IFMT_Attribute3 == 1)
                {
                    // Each printed item adds its IFMT_Attribute1 digit, and type 3 is repeated by
                    // length: 12 gives "33", 11 gives "333", and any other length gives "3". For
                    // example, items of types 1, 3 (length 11) and 2 give "13332".
                    strFieldInfo += IFMT_BLL.lstIFMT[i].IFMT_Attribute1.ToString();
                    if (IFMT_BLL.lstIFMT[i].IFMT_Attribute1 == 3)
                    {
                        if (IFMT_BLL.lstIFMT[i].IFMT_Length == 12)
                        {
                            strFieldInfo += IFMT_BLL.lstIFMT[i].IFMT_Attribute1.ToString();
                        }
                        else if (IFMT_BLL.lstIFMT[i].IFMT_Length == 11)
                        {
                            strFieldInfo += IFMT_BLL.lstIFMT[i].IFMT_Attribute1.ToString();
                            strFieldInfo += IFMT_BLL.lstIFMT[i].IFMT_Attribute1.ToString();
                        }
                    }

                }
            }
            return strFieldInfo;
        }

    }
}
