/*
 * Fronts a per-instance OPT8DBIF_DAL and the static KDATDB values. The KDAT_ properties read and
 * write KDATDB directly, so every instance, and the DAL itself, sees the same values. Most methods
 * forward to DB unchanged. SelectData and AddData also publish the DAL-filled numbers into KDATDB.
 * DeleteData, copyTable and masterCopyTable reduce results to 0 on success and -1 for any other
 * code or exception.
 */
using AccOpt8DAL;
using System.Data;

namespace AccOpt8BLL
{
    public class OPT8DBIF_BLL
    {
        /// <summary>
        /// Created in the constructor, one per instance, unlike the static KDATDB values the
        /// properties use.
        /// </summary>
        public AccOpt8DAL.OPT8DBIF_DAL DB;

        public OPT8DBIF_BLL()
        {
            DB = new OPT8DBIF_DAL();
        }

        /// <summary>
        /// Backed by static KDATDB, so a value set through one instance is seen through all of
        /// them.
        /// </summary>
        public long KDAT_No
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_No;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_No = value;
            }
        }
        public long KDAT_UseStatus
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_UseStatus;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_UseStatus = value;
            }
        }
        public string KDAT_DATT_ID
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_ID;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_ID = value;
            }
        }
        public string KDAT_KSHT_DatSaishinName
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_KSHT_DatSaishinName;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_KSHT_DatSaishinName = value;
            }
        }
        public string KDAT_DATT_DatkaishaName
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_DatkaishaName;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_DatkaishaName = value;
            }
        }
        public long KDAT_DATT_DatAtStart
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_DatAtStart;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_DatAtStart = value;
            }
        }
        public long KDAT_DATT_DatAtEnd
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd = value;
            }
        }
        public string KDAT_DATT_DatBiko
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_DatBiko;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_DatBiko = value;
            }
        }
        public int KDAT_DATT_Datkessanki
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_DATT_Datkessanki;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_DATT_Datkessanki = value;
            }
        }
        public string KDAT_AccountOffice
        {
            get
            {
                return AccOpt8DAL.KDATDB.KDAT_AccountOffice;
            }
            set
            {
                AccOpt8DAL.KDATDB.KDAT_AccountOffice = value;
            }
        }
        /// <summary>
        /// Set-only, and stored on this instance's DB object, not in KDATDB.
        /// </summary>
        public string PRGDIR
        {
            set
            {
                DB.strPRGDIR = value;
            }
        }

        public long SelectData(string iGUIDSTR, bool iUse, long oDatNo, string oAccount, long iUsemode, ref long oUse)
        {
            long res;
            // oDatNo and oAccount are value parameters here, so what the DAL writes through ref
            // stays local. It reaches callers only through KDATDB, via KDAT_No and
            // KDAT_AccountOffice. oUse does flow back to the caller.
            res = DB.SelectData(iGUIDSTR, true, ref oDatNo, ref oAccount, iUsemode, ref oUse);
            AccOpt8DAL.KDATDB.KDAT_No = oDatNo;
            AccOpt8DAL.KDATDB.KDAT_AccountOffice = oAccount;

            return res;
        }

        public int InitDB(ref OPT8ADX_BLL ADX)
        {
            // The DAL object inside ADX is passed by ref, so the DAL can replace ADX.ADX_DAL.
            return DB.InitDB(ref ADX.ADX_DAL);
        }


        public int OpenDB()
        {
            return DB.OpenDB();
        }

        public long AddTable(long nKDAT_No)
        {
            return DB.AddTable(nKDAT_No);
        }

        public long ResetData()
        {
            return DB.ResetData();
        }

        public void ConvertKUITJFName(bool bR60301Format)
        {
            DB.ConvertKUITJFName(bR60301Format);
        }

        public void ConvertKUITTitle(int nUtiwakeID, string strOldName, string strNewName)
        {
            DB.ConvertKUITTitle(nUtiwakeID, strOldName, strNewName);
        }

        public void InitKUIT_TotalLine(long lKDatNo)
        {
            DB.InitKUIT_TotalLine(lKDatNo);
        }

        public void CBIT_DeleteDuplicate()
        {
            DB.CBIT_DeleteDuplicate();
        }

        public long GetDataStatus(ref long nStatus)
        {
            return DB.GetDataStatus(ref nStatus);
        }


        public void UpdateF17T(bool bSkipCheck){
	        DB.UpdateF17T(bSkipCheck);
        }

        public long UpdateData(bool bAllUpdate)
        {
            return DB.UpdateData(bAllUpdate);
        }

        public long AddData(string iGUIDSTR, long oDatNo, long iUsemode, ref long oUse)
        {
            long res;
            // Same pattern as SelectData: only the new number is published, through
            // KDATDB.KDAT_No.
            res = DB.AddData(iGUIDSTR, ref oDatNo, iUsemode, ref oUse);
            AccOpt8DAL.KDATDB.KDAT_No = oDatNo;

            return res;
        }

        public long GetUtiwakeDefault(ref AccOpt8DAL.KUIT KUIT_OPT8_MAXFORMNO)
        {
            return DB.GetUtiwakeDefault(ref KUIT_OPT8_MAXFORMNO);
        }

        public long DeleteData(long nKdatNo, int nKdatDelete)
        {
            try
            {
                long ret = DB.deleteData(nKdatNo, nKdatDelete);

                // Any non-zero DAL code becomes -1; for example, 5 gives -1 and 0 gives 0. Caught
                // exceptions also give -1, so callers cannot tell failures apart.
                if (ret != 0)
                {
                    return -1;
                }
                else
                {
                    return ret;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Copy Table 
        /// </summary>
        /// <param name="lFromKdatNo"></param>
        /// <param name="lToKdatNo"></param>
        /// <returns>０：正常、−１：エラー</returns>
        public long copyTable(long lFromKdatNo, long lToKdatNo)
        {
            try
            {
                // Same mapping as DeleteData: 0 for success, -1 for a non-zero code or an
                // exception.
                long ret = DB.copyTable(lFromKdatNo, lToKdatNo);

                if (ret != 0)
                {
                    return -1;
                }
                else
                {
                    return ret;
                }
            }
            catch
            {
                return -1;
            }
        }

        public long masterCopyTable(long lFromKdatNo, long lToKdatNo)
        {
            try
            {
                // Uses the DAL's MasterCopyTable with the same 0 / -1 mapping as copyTable.
                long ret = DB.MasterCopyTable(lFromKdatNo, lToKdatNo);

                if (ret != 0)
                {
                    return -1;
                }
                else
                {
                    return ret;
                }
            }
            catch
            {
                return -1;
            }
        }

        public int FileDelete(string ifilename)
        {
            return DB.FileDelete(ifilename);
        }

        public long GetDataCount(ref long nDataCount)
        {
            return DB.GetDataCount(ref nDataCount);

        }

        public long ExecuteDB(string iSQL, ref System.Data.DataTable DataTable)
        {
            // Rows come back through the ref DataTable, and the return value is the DAL's code.
            return DB.ExecuteDB(iSQL, ref DataTable);
        }

    }
}
