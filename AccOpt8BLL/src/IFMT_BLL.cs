/*
 * Loads list layout header rows for one edit ID into process-wide static state, and looks up combo
 * IDs by column. GetN010ListHeaderInfo fills lstIFMT from IFMT_DAL, replacing what was there, and
 * callers then read the static list. Every member is static, so all callers in the process share
 * one copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccOpt8DAL;
using System.Data.SqlClient;
using System.Security;
using System.Security.Principal;


namespace AccOpt8BLL
{
    public class IFMT_BLL
    {
        #region ListIFMT

        /// <summary>
        /// ListIFMT
        /// </summary>   
        public static List<AccOpt8DAL.IFMT> lstIFMT;

        /// <summary>
        /// COM_TotalFieldNo
        /// </summary> 
        public static Int16 COM_TotalFieldNo;

        /// <summary>
        /// COM_TotalField
        /// </summary>
        public static Decimal[] COM_TotalField;

        /// <summary>
        /// COM_TotalFieldName
        /// </summary>
        public static string[] COM_TotalFieldName;

        /// <summary>
        /// COM_TotalFieldDBName
        /// </summary>
        public static Int16[] COM_TotalFieldDBName;

        /// <summary>
        /// COM_TotalSQL
        /// </summary>
        public static string COM_TotalSQL;
        #endregion


        #region Get ListIFMT

        /// <summary>
        /// 伝票リストレイアウト見出し取得
        /// </summary>
        /// <param name="nEditID"></param>
        /// <remarks></remarks>
        public static void GetN010ListHeaderInfo(int nEditID)
        {


            // The list is created on first use and then cleared, so after any call it exists and
            // holds only rows for the latest edit ID.
            if (lstIFMT == null)
            {
                lstIFMT = new List<AccOpt8DAL.IFMT>();
            }
            lstIFMT.Clear();

            DataTable dTable = AccOpt8DAL.IFMT_DAL.GetIFMTInfoByEditID(nEditID);
            // With no rows the method returns early. The list is left empty, not null, so callers
            // can test Count.
            if (dTable.Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow dRow in dTable.Rows)
            {
                AccOpt8DAL.IFMT iFMT = new AccOpt8DAL.IFMT();
                iFMT.IFMT_KUIT_EditID = Convert.ToInt32(dRow["IFMT_KUIT_EditID"]);
                // Convert.ToInt16 and Convert.ToByte throw OverflowException when a value is out
                // of range, for example 300 for a Byte attribute.
                iFMT.IFMT_No = Convert.ToInt16(dRow["IFMT_No"]);
                iFMT.IFMT_Name = Convert.ToString(dRow["IFMT_Name"]);
                iFMT.IFMT_Attribute1 = Convert.ToByte(dRow["IFMT_Attribute1"]);
                iFMT.IFMT_Attribute2 = Convert.ToByte(dRow["IFMT_Attribute2"]);
                iFMT.IFMT_Attribute3 = Convert.ToByte(dRow["IFMT_Attribute3"]);
                iFMT.IFMT_Attribute4 = Convert.ToByte(dRow["IFMT_Attribute4"]);
                iFMT.IFMT_Length = Convert.ToInt16(dRow["IFMT_Length"]);
                iFMT.IFMT_Share = Convert.ToInt16(dRow["IFMT_Share"]);
                iFMT.IFMT_DBFieldNo = Convert.ToInt16(dRow["IFMT_DBFieldNo"]);
                iFMT.IFMT_JiveGrid = Convert.ToString(dRow["IFMT_JiveGrid"]);
                lstIFMT.Add(iFMT);
            }
        }
        #endregion

        #region	コンボボックスID取得メソッド
        /// <summary>
        ///画面レイアウトID取得メソッド
        /// </summary>
        /// <param name = "nEditID 画面レイアウトID"></param>
        /// <param name = "columnIdx 列数"></param>
        /// <returns>画面レイアウトID</returns>
        public static Byte GetComboIDByColumnIdx(int nEditID, int nNo)
        {
            // The lookup is handed straight to IFMT_DAL, and its byte is returned.
            return IFMT_DAL.GetComboIDByColumnIdx(nEditID, nNo);
        }

        #endregion
    }
}
