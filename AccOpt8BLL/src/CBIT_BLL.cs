/*
 * Builds the item lists for a combo box from the rows CBIT_DAL returns for a KDAT number and CBIT
 * id. Deletes and writes of those lists are passed straight to CBIT_DAL. No state is kept between
 * calls.
 */
using AccOpt8DAL;
using System;
using System.Collections.Generic;

namespace AccOpt8BLL
{
    public class CBIT_BLL
    {
        private const string COMBO_ADDSTR = "＜新規追加＞";
        private const string CBIT_LISTNO = "CBIT_ListNo";
        private const string CBIT_LISTNAME = "CBIT_ListName";
        /// <summary>
        /// Wraps the data rows in two added items. A blank item (ListNo 0, empty name) comes first,
        /// and a COMBO_ADDSTR item numbered one past the row count comes last. With 3 rows the list
        /// has 5 items and the last one has ListNo 4.
        /// </summary>
        public static List<CBIT> GetComboData(int nKDATNo, byte nCBIT_ID)
        {
            List<CBIT> GetComboValueList = new List<CBIT>();
            short nListNo = 0;
            string sListName = string.Empty;
            GetComboValueList.Add(new CBIT() { CBIT_ListNo = nListNo, CBIT_ListName = sListName });
            var GetComboDataset = CBIT_DAL.GetCBITDataByCBIT_ID(nKDATNo, nCBIT_ID);
            foreach (System.Data.DataRow row in GetComboDataset.Rows)
            {
                // Convert.ToInt16 throws on a DBNull or out-of-range ListNo. Convert.ToString
                // turns a DBNull name into an empty string.
                nListNo = Convert.ToInt16(row[CBIT_LISTNO]);
                sListName = Convert.ToString(row[CBIT_LISTNAME]);
                GetComboValueList.Add(new CBIT() { CBIT_ListNo = nListNo, CBIT_ListName = sListName });
            }
            nListNo = Convert.ToInt16(GetComboDataset.Rows.Count + 1);
            sListName = COMBO_ADDSTR;
            GetComboValueList.Add(new CBIT() { CBIT_ListNo = nListNo, CBIT_ListName = sListName });
            return GetComboValueList;
        }

        public static bool DeleteComboData(int nKDATNo, byte nCBIT_ID)
        {
            bool ret = true;
            ret =  CBIT_DAL.DeleteCBITByID(nKDATNo, nCBIT_ID);
            return ret;
        }

        /// <summary>
        /// Passes the list number and name to CBIT_DAL.InsertCBITByID and returns its bool
        /// unchanged.
        /// </summary>
        public static bool UpdateComboData(int nKDATNo, byte nCBIT_ID,byte nLstNo ,string strName)
        {
            bool ret = true;
            ret = CBIT_DAL.InsertCBITByID(nKDATNo, nCBIT_ID, nLstNo, strName);
            return ret;
        }

        public static DATT_DAL DetailCBIT(string sDATT_Id)
        {
           return null;
        }
    }
}
