/*
 * Holds the print state for one report run: page counters, Excel and preview settings, record
 * lists for each table, and buffers for running totals. The constructor takes the selected utiwake
 * ID from ADX8Dlg, looks up its edit ID in ADX8Dlg.lstKUIT and then builds the total buffers. The
 * edit ID must be set first, because the number of subtotal dictionaries depends on it. Callers
 * then configure the instance through the Add, Set and SetParam methods. ReSetPrintInfor reuses
 * the buffers that InitPrintInfo created.
 */
using System.Collections.Generic;
using System.Text;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using System.Windows.Forms;
using System.IO;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        #region 変数宣言
        private SPrintParam prtParam;
        private List<int> allRecord;
        #endregion

        //////////////////////////////////
        // EXCEL用
        //////////////////////////////////
        #region EXCEL用の変数宣言
        private string[,] TempFileExcelMulti;
        private int nKeyDictMiniTotal;
        private bool bTempFile = false;
        private bool bLoopExcel = false;
        public bool bExcelMulti = false;
        public bool bExcelParamMulti = false;
        private int nCSVIndex = -1;
        private int nIndexUtiwake = 0;
        private int nParmStartCnt = 0;
        private int nParmEndCnt = 0;
        #endregion

        #region Preview API 宣言
        private PrintPreview prtPreview = null;
        FileStream fileStream = null;
        PrintPreview.CallbackDelegate callBack = null;
        //使われているエンコード
        Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
        #endregion

        #region 今後大改定が必要なのでここから改修されている
        private int nEditID = 0;

        public int nStartPage = 1;
        public int nEndPage = 1;
        private int nCurrentPage = 1;
        private int nTotalPageExcelTableSub = 0;
        private int nTotalPageExcelTable = 0;
        private int nTotalPageExcelMulti = 0;
        private int[] PageExcelMulti = new int[26];
        private ETypePrint nType = ETypePrint.ETypePreview;
        /// <summary>
        /// Starts at -1 but is overwritten in the constructor. Utiwake IDs are 1-based, since they
        /// index ADX8Dlg.lstKUIT as ID - 1.
        /// </summary>
        private int nUtiwakeID = -1;
        /// <summary>
        /// Keeps the ID the instance was built with, while SetUtiwake can later move nUtiwakeID to
        /// another entry.
        /// </summary>
        private int nUtiwakeIDFirst = -1;
        public List<int> lstUtiwake = new List<int>();
        public List<int> lstEditID = new List<int>();
        private List<F01T> lstF01TData = null;
        private F01T F01TPreValue = null;
        private List<F02T> lstF02TData = null;
        private F02T F02TPreValue = null;
        private List<F03T> lstF03TData = null;
        private F03T F03TPreValue = null;
        private List<F04T> lstF04TData = null;
        private F04T F04TPreValue = null;
        private List<F05T> lstF05TData = null;
        private F05T F05TPreValue = null;
        private List<F06T> lstF06TData = null;
        private F06T F06TPreValue = null;
        private List<F07T> lstF07TData = null;
        private F07T F07TPreValue = null;
        private List<F08T> lstF08TData = null;
        private F08T F08TPreValue = null;
        private List<F09T> lstF09TData = null;
        private F09T F09TPreValue = null;
        private List<F10T> lstF10TData = null;
        private F10T F10TPreValue = null;
        private List<F11T> lstF11TData = null;
        private F11T F11TPreValue = null;
        private List<F12T> lstF12TData = null;
        private F12T F12TPreValue = null;
        private List<F13T> lstF13TData = null;
        private F13T F13TPreValue = null;
        private List<F14T> lstF14TData = null;
        private F14T F14TPreValue = null;
        private List<F15T> lstF15TData = null;
        private F15T F15TPreValue = null;
        private List<F16T> lstF16TData = null;
        private F16T F16TPreValue = null;
        private List<F17T> lstF17TData = null;
        private F17T F17TPreValue = null;
        private List<F18T> lstF18TData = null;
        private F18T F18TPreValue = null;
        private List<F19T> lstF19TData = null;
        private F19T F19TPreValue = null;
        private List<F20T> lstF20TData = null;
        private F20T F20TPreValue = null;
        private List<F21T> lstF21TData = null;
        private F21T F21TPreValue = null;
        private List<F22T> lstF22TData = null;
        private F22T F22TPreValue = null;
        private List<F81T> lstF81TData = null;
        private List<F82T> lstF82TData = null;
        /// <summary>
        /// Allocated in InitPrintInfo as 27 rows by 15 columns, and kept by ReSetPrintInfor.
        /// </summary>
        private decimal[,] matrixTotal = null;
        private List<decimal> miniTotal1 = null;
        /// <summary>
        /// Holds one int-to-decimal dictionary for each money column that GetListIndexMoney returns
        /// for nEditID. It is rebuilt together with the reset of nKeyDictMiniTotal to 0.
        /// </summary>
        private List<Dictionary<int, decimal>> miniTotal = null;
        private bool bHyosi = false;
        string MyKugiriChar = string.Empty;
        string MyKakomiChar = string.Empty;
        private bool bR60301Format = true;
        #endregion
        public OPT8PRT()
        {
            // Reads the globally selected utiwake. For example, with nUtiwakeID = 3 the KUIT entry
            // at index 2 supplies the edit ID.
            nUtiwakeID = ADX8Dlg.nUtiwakeID;
            nUtiwakeIDFirst = nUtiwakeID;
            nEditID = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID;
            // Must follow the nEditID assignment, because InitPrintInfo sizes miniTotal from
            // GetListIndexMoney(nEditID).
            InitPrintInfo();
            // Compares KDAT_DATT_DatAtEnd as an integer against a fixed cutoff. The result is
            // false below the cutoff and true at or above it.
            bR60301Format = AccOpt8DAL.KDATDB.KDAT_DATT_DatAtEnd < 20240301 ? false : true;
        }

        #region 外部アクセス用メソッド

        public void AddUtiwake(int utiwakeID)
        {
            // Duplicates are kept, and entries stay in call order.
            this.lstUtiwake.Add(utiwakeID);
        }
        public void AddEditID(int EditID)
        {
            this.lstEditID.Add(EditID);
        }
        public void SetUtiwake(int utiwakeID)
        {
            this.nUtiwakeID = utiwakeID;
        }
        public void SetParam(SPrintParam prtParam)
        {
            this.prtParam = prtParam;
        }
        /// <summary>
        /// The argument shadows the nUtiwakeID field, so that field is left unchanged. The argument
        /// is 1-based like the field, and every value is copied from the lstKUIT entry at ID - 1.
        /// </summary>
        public void SetParam(int nUtiwakeID)
        {
            prtParam.bAllTotalOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_AllTotalOPT;
            prtParam.bMiniTotalOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_MiniTotalOPT;
            prtParam.bTotalLine = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TotalLine;
            prtParam.nCtlfOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_CrlfOPT;
            prtParam.nSameLineOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_SameLineOPT;
            prtParam.nZeroLineOPT = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_ZeroLineOPT;
            prtParam.nEditID = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID;
            prtParam.nMaxLineCnt = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_MaxLineCnt;
            prtParam.nUtiwakeID = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_UtiwakeID;
            // Cleared here rather than copied from KUIT, so each call resets it.
            prtParam.sMiniDBFieldNo = "";
            prtParam.sTableName = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_TableName;
            // One specific form name gets a fixed title instead of KUIT_PrintTitle.
            if(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_JiveFormName == "C09004P")
            {
                prtParam.sTitle = "表紙";
            }
            else
            {
                prtParam.sTitle = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_PrintTitle;
            }
        }
        public void SetType(ETypePrint nType)
        {
            this.nType = nType;
        }
        public void SetCallback(PrintPreview.CallbackDelegate callBack)
        {
            this.callBack = callBack;
        }
        private void InitPrintInfo()
        {
            // Allocated only on the first call, so later calls reuse the same array and just zero
            // it.
            if (matrixTotal == null)
            {
                matrixTotal = new decimal[27, 15];    //数値LIST用の空間を生成
            }
            // Zeroes columns 0 through 13 in all 27 rows.
            for (int i = 0; i < 14; i++)
            {
                for (int j = 0; j < 27; j++)
                {
                    matrixTotal[j, i] = 0;
                }
            }
            if (miniTotal1 == null)
            {
                miniTotal1 = new List<decimal>();
            }
            miniTotal1.Clear();
            // miniTotal is replaced with a new list, whereas miniTotal1 is cleared in place.
            miniTotal = new List<Dictionary<int, decimal>>();
            // GetListIndexMoney is called again on each loop test. For example, three money
            // columns give three empty dictionaries.
            for (int i = 0; i < AccOpt8BLL.UchiwakeData_BLL.GetListIndexMoney(nEditID).Count; i++)
            {
                miniTotal.Add(new Dictionary<int, decimal>());
            }
            this.nKeyDictMiniTotal = 0;
            nCurrentPage = 1;
        }

        /// <summary>
        /// Unlike InitPrintInfo, this leaves matrixTotal as it is. It depends on miniTotal1 and
        /// miniTotal already existing, which the constructor ensures by calling InitPrintInfo.
        /// </summary>
        private void ReSetPrintInfor()
        {
            miniTotal1.Clear();
            miniTotal.Clear();
            // Rebuilds one empty dictionary for each money column of the current nEditID, so the
            // count stays in step with the edit ID.
            for (int i = 0; i < AccOpt8BLL.UchiwakeData_BLL.GetListIndexMoney(nEditID).Count; i++)
            {
                miniTotal.Add(new Dictionary<int, decimal>());
            }
            this.nKeyDictMiniTotal = 0;
            nCurrentPage = 1;
        }
        #endregion
    }
}
