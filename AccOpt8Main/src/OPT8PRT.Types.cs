/*
 * Helpers of the print class OPT8PRT: the page count of the current preview, the output-target
 * enum, a per-form print parameter struct, and blank-row checks for detail records of types
 * F14T–F22T and the F82T totals. Each IsF..TNotNull returns false only when every field it lists
 * is an empty string or zero, so a row with any filled field counts as content. For F14T and
 * F17T–F21T, the bR60301Format flag adds the F..T_Number field to the checked set; the F15T, F16T
 * and F22T checks ignore that flag. SetHyosi stores the cover flag bHyosi for the rest of the
 * class.
 */
using AccOpt8DAL;
using AccOpt8BLL;
using System.Windows.Forms;
using PelteTo;

using System.Data.SqlClient;
using System.Drawing.Printing;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {

        /// <summary>
        /// Without a preview object the count falls back to 1; otherwise the preview counts its own
        /// pages.
        /// </summary>
        public int MaxPage()
        {
            int PageCount = 1;
            if (prtPreview != null)
            {
                PageCount = prtPreview.CountPage();
            }
            return PageCount;
        }

        public enum ETypePrint
        {
            ETypePreview,         //プレビュー表示
            ETypeExcel,           //EXCEL出力
            ETypePrint            //印刷
        }

        //印刷用構造体
        public struct SPrintParam
        {
            /// <summary>
            /// Being a struct, SPrintParam is copied on assignment, so changing a copy leaves the
            /// original's settings untouched.
            /// </summary>
            public int nUtiwakeID;                    //摘要ID
            public int nEditID;                    //様式ID
            public string sTableName;                    //作成元
            public string sTitle;                    //様式名
            public bool bAllTotalOPT;                    //各ページ計表示設定
            public bool bMiniTotalOPT;                    //中計表示設定
            public int nCtlfOPT;                    //改ページ出力設定
            public int nZeroLineOPT;                    //空白行出力設定

            public int nSameLineOPT;                    //金額０出力設定
            public int nMaxLineCnt;                    //１ページあたりの行数設定値
            public bool bTotalLine;                    //累計表示設定

            public string sMiniDBFieldNo;                    //中計グループ定義設定
        }
        /// <summary>
        /// Under bR60301Format the Number field is checked too, so a row holding only a Number
        /// counts as content in that format but as blank otherwise. Text fields are compared with
        /// string.Empty, so only an empty string counts as blank.
        /// </summary>
        private bool IsF14TNotNull(F14T f14T)
        {
            if(bR60301Format)
            {
                if ((f14T.F14T_Number == string.Empty) && (f14T.F14T_Kind == string.Empty) && (f14T.F14T_Place == string.Empty) && (f14T.F14T_Item == string.Empty) &&
                    (f14T.F14T_AllArea == 0) && (f14T.F14T_Date == 0) && (f14T.F14T_Name == string.Empty) && (f14T.F14T_Address == string.Empty) && (f14T.F14T_Area == 0) &&
                    (f14T.F14T_Money == 0) && (f14T.F14T_AllMoney == 0) && (f14T.F14T_GetDate == 0))
                {
                    return false;
                }
            }
            else
            {
                if ((f14T.F14T_Kind == string.Empty) && (f14T.F14T_Place == string.Empty) && (f14T.F14T_Item == string.Empty) &&
                (f14T.F14T_AllArea == 0) && (f14T.F14T_Date == 0) && (f14T.F14T_Name == string.Empty) && (f14T.F14T_Address == string.Empty) && (f14T.F14T_Area == 0) &&
                (f14T.F14T_Money == 0) && (f14T.F14T_AllMoney == 0) && (f14T.F14T_GetDate == 0))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// One field set for all formats: a row is blank only if all ten listed fields are empty or
        /// zero.
        /// </summary>
        private bool IsF15TNotNull(F15T f15T)
        {
            if ((f15T.F15T_Name == string.Empty) && (f15T.F15T_Address == string.Empty) && (f15T.F15T_Chief == string.Empty) && (f15T.F15T_Relate == string.Empty) &&
               (f15T.F15T_Job == string.Empty) && (f15T.F15T_Money == 0) && (f15T.F15T_Stock == 0) && (f15T.F15T_Worker == 0) && (f15T.F15T_TaxOffice == string.Empty) &&
               (f15T.F15T_Tekiyo == string.Empty))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Thirteen fields, no format switch; any nonzero amount, negative ones included, makes the
        /// row count as content.
        /// </summary>
        private bool IsF16TNotNull(F16T f16T)
        {
            if ((f16T.F16T_Post == string.Empty) && (f16T.F16T_Job == string.Empty) && (f16T.F16T_Name == string.Empty) && (f16T.F16T_Address == string.Empty) && (f16T.F16T_Relate == string.Empty) &&
               (f16T.F16T_Work == string.Empty) && (f16T.F16T_Money == 0) && (f16T.F16T_SyoyoCin == 0) && (f16T.F16T_SyoyoC == 0) && (f16T.F16T_SyoyoR == 0) &&
               (f16T.F16T_Return == 0) && (f16T.F16T_TotalOut == 0) && (f16T.F16T_Taisyoku == 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Period start and end are compared with 0, so a row holding only a date counts as
        /// content; Number joins the check only under bR60301Format.
        /// </summary>
        private bool IsF17TNotNull(F17T f17T)
        {
            if (bR60301Format)
            {
                if ((f17T.F17T_Number == string.Empty) && (f17T.F17T_Kind == string.Empty) && (f17T.F17T_Use == string.Empty) && (f17T.F17T_Place == string.Empty) && (f17T.F17T_Name == string.Empty) && (f17T.F17T_Address == string.Empty) &&
                (f17T.F17T_P_Start == 0) && (f17T.F17T_P_End == 0) && (f17T.F17T_Money == 0) && (f17T.F17T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            else
            {
                if ((f17T.F17T_Kind == string.Empty) && (f17T.F17T_Use == string.Empty) && (f17T.F17T_Place == string.Empty) && (f17T.F17T_Name == string.Empty) && (f17T.F17T_Address == string.Empty) &&
                (f17T.F17T_P_Start == 0) && (f17T.F17T_P_End == 0) && (f17T.F17T_Money == 0) && (f17T.F17T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A row with just a payment date or an amount is content; the format flag decides whether
        /// Number is also looked at.
        /// </summary>
        private bool IsF18TNotNull(F18T f18T)
        {
            if (bR60301Format)
            {
                if ((f18T.F18T_Number == string.Empty) && (f18T.F18T_Name == string.Empty) && (f18T.F18T_Address == string.Empty) && (f18T.F18T_PayDate == 0) &&
               (f18T.F18T_Money == 0) && (f18T.F18T_Deal == string.Empty) && (f18T.F18T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            else
            {
                if ((f18T.F18T_Name == string.Empty) && (f18T.F18T_Address == string.Empty) && (f18T.F18T_PayDate == 0) &&
               (f18T.F18T_Money == 0) && (f18T.F18T_Deal == string.Empty) && (f18T.F18T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Both date pairs (K_Start/K_End and P_Start/P_End1) take part, so any single date keeps
        /// the row.
        /// </summary>
        private bool IsF19TNotNull(F19T f19T)
        {
            if (bR60301Format)
            {
                if ((f19T.F19T_Number == string.Empty) && (f19T.F19T_Kind == string.Empty) && (f19T.F19T_Name == string.Empty) && (f19T.F19T_Address == string.Empty) &&
                (f19T.F19T_K_Start == 0) && (f19T.F19T_K_End == 0) && (f19T.F19T_P_Start == 0) && (f19T.F19T_P_End1 == 0) && (f19T.F19T_Money == 0) &&
                (f19T.F19T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            else
            {
                if ((f19T.F19T_Kind == string.Empty) && (f19T.F19T_Name == string.Empty) && (f19T.F19T_Address == string.Empty) &&
                (f19T.F19T_K_Start == 0) && (f19T.F19T_K_End == 0) && (f19T.F19T_P_Start == 0) && (f19T.F19T_P_End1 == 0) && (f19T.F19T_Money == 0) &&
                (f19T.F19T_Tekiyo == string.Empty))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same field set as the F21T check: kind, deal, name, address and amount, plus Number
        /// under bR60301Format.
        /// </summary>
        private bool IsF20TNotNull(F20T f20T)
        {
            if (bR60301Format)
            {
                if ((f20T.F20T_Number == string.Empty) && (f20T.F20T_Kind == string.Empty) && (f20T.F20T_Deal == string.Empty) && (f20T.F20T_Name == string.Empty) && (f20T.F20T_Address == string.Empty) &&
                (f20T.F20T_Money == 0))
                {
                    return false;
                }
            }
            else
            {
                if ((f20T.F20T_Kind == string.Empty) && (f20T.F20T_Deal == string.Empty) && (f20T.F20T_Name == string.Empty) && (f20T.F20T_Address == string.Empty) &&
                (f20T.F20T_Money == 0))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Same rule as for F20T on its own record type.
        /// </summary>
        private bool IsF21TNotNull(F21T f21T)
        {
            if (bR60301Format)
            {
                if ((f21T.F21T_Number == string.Empty) && (f21T.F21T_Kind == string.Empty) && (f21T.F21T_Deal == string.Empty) && (f21T.F21T_Name == string.Empty) && (f21T.F21T_Address == string.Empty) &&
                (f21T.F21T_Money == 0))
                {
                    return false;
                }
            }
            else
            {
                if ((f21T.F21T_Kind == string.Empty) && (f21T.F21T_Deal == string.Empty) && (f21T.F21T_Name == string.Empty) && (f21T.F21T_Address == string.Empty) &&
                (f21T.F21T_Money == 0))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Only four fields, checked the same way in every format.
        /// </summary>
        private bool IsF22TNotNull(F22T f22T)
        {
            if ((f22T.F22T_Kind == string.Empty) && (f22T.F22T_Item == string.Empty) && (f22T.F22T_Tekiyo == string.Empty) &&
               (f22T.F22T_Money == 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads only the first four entries of lstF82TData, so the list must hold at least four.
        /// The data counts as present when any Total or TotalIn among them is nonzero.
        /// </summary>
        private bool IsF82TNotNull()
        {
            if ((lstF82TData[0].F82T_Total == 0) && (lstF82TData[0].F82T_TotalIn == 0) &&
            (lstF82TData[1].F82T_Total == 0) && (lstF82TData[1].F82T_TotalIn == 0) &&
            (lstF82TData[2].F82T_Total == 0) && (lstF82TData[2].F82T_TotalIn == 0) &&
            (lstF82TData[3].F82T_Total == 0) && (lstF82TData[3].F82T_TotalIn == 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The parameter shadows the field, hence this.bHyosi.
        /// </summary>
        public void SetHyosi(bool bHyosi)
        {
            this.bHyosi = bHyosi;
        }
    }
}
