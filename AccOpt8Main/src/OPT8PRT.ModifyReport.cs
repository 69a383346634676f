using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ADXControl;
using PelteTo;

namespace AccOpt8Main
{
    /// <summary>
    /// 帳票作成クラス（プレビュー・印刷・EXCEL出力の明細行作成）
    /// </summary>
    public partial class OPT8PRT
    {
        /// <summary>
        /// 同上判定メソッド（F01TSameValue～F22TSameValue）
        /// </summary>
        private delegate bool SameValueMethod<T>(int EditID, T preValue, T curValue, ref T prtValue, string strFieldNo, bool bSkipSame);

        /// <summary>
        /// 金額項目の最大数（役員給与等の内訳書）
        /// </summary>
        private const int MAX_MONEYFIELD = 7;

        /// <summary>
        /// 表紙の帳票名
        /// </summary>
        private const string HYOSI_FORMNAME = "C09004P";

        #region ModifyAllReport(開始内訳ID, 終了内訳ID, その他)
        /// <summary>
        /// プレビュー作成メソッド
        /// </summary>
        /// <param name="nStartID">開始内訳ID</param>
        /// <param name="nEndID">終了内訳ID（この内訳は含まない）</param>
        /// <param name="bOther">その他</param>
        /// <remarks>
        /// 内訳１件のときはその帳票に画面のデータを、複数のときは表紙の帳票に印刷対象の内訳を
        /// サブレポートとしてデータベースのデータを出力する。
        /// </remarks>
        public void ModifyAllReport(int nStartID, int nEndID, bool bOther = false)
        {
            bool bAll = nEndID - nStartID > 1;
            int nUtiwakeIDSave = nUtiwakeID;
            int nSection = 0;

            if (prtPreview != null)
            {
                prtPreview.Dispose();
            }
            // 帳票ファイル（.\PForm\帳票名.rpt）
            prtPreview = new PrintPreview(Common.REPORT_PATH + (bAll ? HYOSI_FORMNAME : ADX8Dlg.lstKUIT[nStartID - 1].KUIT_JiveFormName) + ".rpt", string.Empty);
            prtPreview.InitPreview(callBack);

            for (int nCnt = nStartID; nCnt < nEndID && nCnt <= ADX8Dlg.lstKUIT.Count; nCnt++)
            {
                AccOpt8DAL.KUIT objKUIT = ADX8Dlg.lstKUIT[nCnt - 1];
                //印刷対象外の内訳
                if (bAll && !objKUIT.KUIT_Print)
                {
                    continue;
                }
                nUtiwakeID = nCnt;
                ADX8Dlg.nUtiwakeID = nCnt;
                SetParam(nCnt);
                if (bAll)
                {
                    SelectDataTable();
                }
                prtPreview.ClearData(objKUIT.KUIT_EditID);
                ModifyReport();

                if (bAll)
                {
                    prtPreview.AddSubReport(++nSection, Common.REPORT_PATH + objKUIT.KUIT_JiveFormName + ".rpt", objKUIT.KUIT_EditID);
                    prtPreview.AddParameterSubReport(nSection - 1, Common.MAXLINECNT_NAME, objKUIT.KUIT_MaxLineCnt.ToString());
                }
                else
                {
                    prtPreview.SetDataSource(objKUIT.KUIT_EditID);
                    prtPreview.AddParam(Common.MAXLINECNT_NAME, objKUIT.KUIT_MaxLineCnt.ToString());
                }
            }

            //表紙と空きセクション
            if (bAll)
            {
                prtPreview.SetHyosi(bHyosi);
                prtPreview.HideSection(Common.ADX8DLG_MAXJIVEFORM);
            }
            prtPreview.Margin(ADX8Dlg.objPrtOption.LeftMargin, ADX8Dlg.objPrtOption.TopMargin);
            prtPreview.Execute();

            nUtiwakeID = nUtiwakeIDSave;
            ADX8Dlg.nUtiwakeID = nUtiwakeIDFirst;
        }
        #endregion

        #region PrintDialogReport()
        /// <summary>
        /// 印刷ダイアログ（P030）から作成済みの帳票を印刷する
        /// </summary>
        public void PrintDialogReport()
        {
            ADX8Dlg.objPrtOption.MaxPage = MaxPage();
            ADX8Dlg.printDialog.AllowSomePages = true;
            ADX8Dlg.printDialog.PrinterSettings.MinimumPage = 1;
            ADX8Dlg.printDialog.PrinterSettings.MaximumPage = ADX8Dlg.objPrtOption.MaxPage;
            ADX8Dlg.printDialog.PrinterSettings.FromPage = 1;
            ADX8Dlg.printDialog.PrinterSettings.ToPage = ADX8Dlg.objPrtOption.MaxPage;
            if (ADX8Dlg.printDialog.ShowDialog() == DialogResult.OK)
            {
                Common.SetPrintInf(false);
                PrintReport(ADX8Dlg.printDialog.PrinterSettings, true);
            }
        }
        #endregion

        #region PreviewCallback()
        /// <summary>
        /// プレビューのボタン（Excel出力・印刷）からの呼出し
        /// </summary>
        public void PreviewCallback(string strDlgName)
        {
            switch (strDlgName)
            {
                case "P020Dlg":
                    SetType(ETypePrint.ETypeExcel);
                    new P020Dlg(this).ShowDialog();
                    SetType(ETypePrint.ETypePreview);
                    break;
                case "P030Dlg":
                    PrintDialogReport();
                    break;
            }
        }
        #endregion

        #region ModifyReport()
        /// <summary>
        /// 内訳書１件分の明細行作成メソッド
        /// </summary>
        private void ModifyReport()
        {
            nEditID = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID;
            InitPrintInfo();

            switch (nEditID)
            {
                //預貯金等
                case 1:
                    ModifyRows(lstF01TData, IsF01TNotNull, F01TSameValue, (d, n) => d.F01T_Money, false,
                        (p, d, m) => AddC0A104P(d.F01T_LineNo.ToString(), p.F01T_Bank, p.F01T_Branch, p.F01T_Kind, p.F01T_Number, m(d.F01T_Money), p.F01T_Tekiyo, "0"),
                        (s, m, t) => AddC0A104P("0", s, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //受取手形
                case 2:
                case 2400:
                    ModifyRows(lstF02TData, IsF02TNotNull, F02TSameValue, (d, n) => d.F02T_Money, false,
                        (p, d, m) => AddC0A204P(d.F02T_LineNo.ToString(), p.F02T_Number, p.F02T_Drawer, GetDateString(d.F02T_DrawDate), GetDateString(d.F02T_PayDate),
                            p.F02T_Bank, p.F02T_Branch, m(d.F02T_Money), p.F02T_Other1, p.F02T_Other2, p.F02T_Tekiyo, "0"),
                        (s, m, t) => AddC0A204P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, string.Empty, string.Empty, t));
                    break;
                //売掛金
                case 3:
                case 2500:
                    ModifyRows(lstF03TData, IsF03TNotNull, F03TSameValue, (d, n) => d.F03T_Money, false,
                        (p, d, m) => AddC0A304P(d.F03T_LineNo.ToString(), p.F03T_Number, string.Empty, p.F03T_Kind, p.F03T_Name, p.F03T_Address, m(d.F03T_Money), p.F03T_Tekiyo, "0"),
                        (s, m, t) => AddC0A304P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //仮払金
                case 4:
                case 2600:
                    ModifyRows(lstF04TData, IsF04TNotNull, F04TSameValue, (d, n) => d.F04T_Money, false,
                        (p, d, m) => AddC0A414P(d.F04T_LineNo.ToString(), p.F04T_Number, string.Empty, p.F04T_Kind, p.F04T_Name, p.F04T_Address, p.F04T_Relate, m(d.F04T_Money), p.F04T_Deal, "0"),
                        (s, m, t) => AddC0A414P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //貸付金及び受取利息
                case 5:
                case 2700:
                    ModifyRows(lstF05TData, IsF05TNotNull, F05TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0A424P(d.F05T_LineNo.ToString(), p.F05T_Number, string.Empty, p.F05T_Name, p.F05T_Relate, p.F05T_Address,
                            m(d.F05T_Money), m(d.F05T_Interest), GetRateString(d.F05T_Rate), p.F05T_Tanpo, "0"),
                        (s, m, t) => AddC0A424P("0", bR60301Format ? s : string.Empty, string.Empty, bR60301Format ? string.Empty : s, string.Empty, string.Empty,
                            m[0], m[1], string.Empty, string.Empty, t));
                    break;
                //棚卸資産
                case 6:
                    ModifyRows(lstF06TData, IsF06TNotNull, F06TSameValue, (d, n) => d.F06T_Money, false,
                        (p, d, m) => AddC0A504P(d.F06T_LineNo.ToString(), string.Empty, p.F06T_Kind, p.F06T_Item, GetFloatAsString(d.F06T_Volume), GetFloatAsString(d.F06T_Price),
                            m(d.F06T_Money), p.F06T_Tekiyo, "0"),
                        (s, m, t) => AddC0A504P("0", s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //有価証券
                case 7:
                    ModifyRows(lstF07TData, IsF07TNotNull, F07TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0A604P(d.F07T_LineNo.ToString(), string.Empty, p.F07T_Kubun, p.F07T_Kind, p.F07T_Brand, GetFloatAsString(d.F07T_Volume),
                            m(d.F07T_JikaMoney), m(d.F07T_Money), GetDateString(d.F07T_MoveDate), p.F07T_Reason, GetFloatAsString(d.F07T_MoveVolume), m(d.F07T_MoveMoney),
                            p.F07T_Name, p.F07T_Address, p.F07T_Tekiyo, "0"),
                        (s, m, t) => AddC0A604P("0", s, string.Empty, string.Empty, string.Empty, string.Empty, m[1], m[0], string.Empty, string.Empty, string.Empty, m[2],
                            string.Empty, string.Empty, string.Empty, t));
                    break;
                //固定資産
                case 8:
                case 3000:
                    ModifyRows(lstF08TData, IsF08TNotNull, F08TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0A704P(d.F08T_LineNo.ToString(), p.F08T_Number, string.Empty, p.F08T_Kind, p.F08T_Use, GetFloatAsString(d.F08T_Area), p.F08T_Place,
                            m(d.F08T_Money), GetDateString(d.F08T_MoveDate), p.F08T_Reason, m(d.F08T_Price), m(d.F08T_Book), p.F08T_Name, p.F08T_Address, GetDateString(d.F08T_GetDate), "0"),
                        (s, m, t) => AddC0A704P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, string.Empty, m[1], m[2],
                            string.Empty, string.Empty, string.Empty, t));
                    break;
                //支払手形
                case 9:
                case 3100:
                    ModifyRows(lstF09TData, IsF09TNotNull, F09TSameValue, (d, n) => d.F09T_Money, false,
                        (p, d, m) => AddC0A804P(d.F09T_LineNo.ToString(), p.F09T_Number, string.Empty, p.F09T_Drawer, GetDateString(d.F09T_DrawDate), GetDateString(d.F09T_PayDate),
                            p.F09T_Bank, p.F09T_Branch, m(d.F09T_Money), p.F09T_Tekiyo, "0"),
                        (s, m, t) => AddC0A804P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //買掛金
                case 10:
                case 3200:
                    ModifyRows(lstF10TData, IsF10TNotNull, F10TSameValue, (d, n) => d.F10T_Money, false,
                        (p, d, m) => AddC0A904P(d.F10T_LineNo.ToString(), p.F10T_Number, string.Empty, p.F10T_Kind, p.F10T_Name, p.F10T_Address, m(d.F10T_Money), p.F10T_Tekiyo, "0"),
                        (s, m, t) => AddC0A904P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //仮受金
                case 11:
                case 3300:
                    ModifyRows(lstF11TData, IsF11TNotNull, F11TSameValue, (d, n) => d.F11T_Money, false,
                        (p, d, m) => AddC0AA14P(d.F11T_LineNo.ToString(), p.F11T_Number, string.Empty, p.F11T_Kind, p.F11T_Name, p.F11T_Address, p.F11T_Relate, m(d.F11T_Money), p.F11T_Deal, "0"),
                        (s, m, t) => AddC0AA14P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
                //源泉所得税預り金
                case 12:
                    ModifyRows(lstF12TData, IsF12TNotNull, F12TSameValue, (d, n) => d.F12T_Money, false,
                        (p, d, m) => AddC0AA24P(d.F12T_LineNo.ToString(), string.Empty,
                            p.F12T_Date == 1 ? "同 上" : p.F12T_Date == 2 ? "   〃   " : GetDateString(d.F12T_Date), p.F12T_Kind, m(d.F12T_Money), "0"),
                        (s, m, t) => AddC0AA24P("0", s, string.Empty, string.Empty, m[0], t));
                    break;
                //借入金及び支払利子
                case 13:
                    ModifyRows(lstF13TData, IsF13TNotNull, F13TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0AB04P(d.F13T_LineNo.ToString(), string.Empty, p.F13T_Name, p.F13T_Address, p.F13T_Relate, m(d.F13T_Money), m(d.F13T_Interst),
                            GetRateString(d.F13T_Rate), p.F13T_Tanpo, "0"),
                        (s, m, t) => AddC0AB04P("0", s, string.Empty, string.Empty, string.Empty, m[0], m[1], string.Empty, string.Empty, t));
                    break;
                //土地の売上高等
                case 14:
                case 3600:
                    ModifyRows(lstF14TData, IsF14TNotNull, F14TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0AC04P(d.F14T_LineNo.ToString(), p.F14T_Number, string.Empty, p.F14T_Kind, p.F14T_Place, p.F14T_Item, GetFloatAsString(d.F14T_AllArea),
                            GetDateString(d.F14T_Date), p.F14T_Name, p.F14T_Address, GetFloatAsString(d.F14T_Area), m(d.F14T_Money), m(d.F14T_AllMoney), GetDateString(d.F14T_GetDate), "0"),
                        (s, m, t) => AddC0AC04P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, m[0], m[1], string.Empty, t));
                    break;
                //売上高等の事業所別
                case 15:
                    ModifyRows(lstF15TData, IsF15TNotNull, F15TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0AD04P(d.F15T_LineNo.ToString(), string.Empty, p.F15T_Name, p.F15T_Address, p.F15T_Chief, p.F15T_Relate, p.F15T_Job,
                            m(d.F15T_Money), m(d.F15T_Stock), m(d.F15T_Worker), p.F15T_TaxOffice, p.F15T_Tekiyo, "0"),
                        (s, m, t) => AddC0AD04P("0", s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, m[0], m[1], m[2], string.Empty, string.Empty, t));
                    break;
                //役員給与等
                case 16:
                    ModifyRows(lstF16TData, IsF16TNotNull, F16TSameValue, (d, n) => d.GetValueByIFMTNo<decimal>(n, bR60301Format), true,
                        (p, d, m) => AddC0AE04P(d.F16T_LineNo.ToString(), string.Empty, p.F16T_Post, p.F16T_Job, p.F16T_Name, p.F16T_Address, p.F16T_Relate, p.F16T_Work,
                            m(d.F16T_Money), m(d.F16T_SyoyoCin), m(d.F16T_SyoyoC), m(d.F16T_SyoyoR), m(d.F16T_Return), m(d.F16T_TotalOut), m(d.F16T_Taisyoku), "0"),
                        (s, m, t) => AddC0AE04P("0", s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            m[0], m[1], m[2], m[3], m[4], m[5], m[6], t));
                    break;
                //地代家賃等
                case 17:
                case 3900:
                    ModifyRows(lstF17TData, IsF17TNotNull, F17TSameValue, (d, n) => d.F17T_Money, false,
                        (p, d, m) => AddC0AF14P(d.F17T_LineNo.ToString(), p.F17T_Number, string.Empty, p.F17T_Kind, p.F17T_Use, p.F17T_Place, p.F17T_Name, p.F17T_Address,
                            GetDateString(d.F17T_P_Start), GetDateString(d.F17T_P_End), m(d.F17T_Money), p.F17T_Tekiyo, "0"),
                        (s, m, t) => AddC0AF14P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            m[0], string.Empty, t));
                    break;
                //権利金等の期中支払
                case 18:
                case 4000:
                    ModifyRows(lstF18TData, IsF18TNotNull, F18TSameValue, (d, n) => d.F18T_Money, false,
                        (p, d, m) => AddC0AF24P(d.F18T_LineNo.ToString(), p.F18T_Number, string.Empty, p.F18T_Name, p.F18T_Address, GetDateString(d.F18T_PayDate),
                            m(d.F18T_Money), p.F18T_Deal, p.F18T_Tekiyo, "0"),
                        (s, m, t) => AddC0AF24P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, m[0], string.Empty, string.Empty, t));
                    break;
                //工業所有権等の使用料
                case 19:
                case 4100:
                    ModifyRows(lstF19TData, IsF19TNotNull, F19TSameValue, (d, n) => d.F19T_Money, false,
                        (p, d, m) => AddC0AF34P(d.F19T_LineNo.ToString(), p.F19T_Number, string.Empty, p.F19T_Kind, p.F19T_Name, p.F19T_Address,
                            GetDateString(d.F19T_K_Start), GetDateString(d.F19T_K_End), GetDateString(d.F19T_P_Start), GetDateString(d.F19T_P_End1), m(d.F19T_Money), p.F19T_Tekiyo, "0"),
                        (s, m, t) => AddC0AF34P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                            m[0], string.Empty, t));
                    break;
                //雑益
                case 20:
                case 4200:
                    ModifyRows(lstF20TData, IsF20TNotNull, F20TSameValue, (d, n) => d.F20T_Money, false,
                        (p, d, m) => AddC0AG14P(d.F20T_LineNo.ToString(), p.F20T_Number, string.Empty, p.F20T_Kind, p.F20T_Deal, p.F20T_Name, p.F20T_Address, m(d.F20T_Money), "0"),
                        (s, m, t) => AddC0AG14P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], t));
                    break;
                //雑損失
                case 21:
                case 4300:
                    ModifyRows(lstF21TData, IsF21TNotNull, F21TSameValue, (d, n) => d.F21T_Money, false,
                        (p, d, m) => AddC0AG24P(d.F21T_LineNo.ToString(), p.F21T_Number, string.Empty, p.F21T_Kind, p.F21T_Deal, p.F21T_Name, p.F21T_Address, m(d.F21T_Money), "0"),
                        (s, m, t) => AddC0AG24P("0", string.Empty, s, string.Empty, string.Empty, string.Empty, string.Empty, m[0], t));
                    break;
                //その他
                case 22:
                    ModifyRows(lstF22TData, IsF22TNotNull, F22TSameValue, (d, n) => d.F22T_Money, false,
                        (p, d, m) => AddC09H04P(d.F22T_LineNo.ToString(), string.Empty, p.F22T_Kind, p.F22T_Item, m(d.F22T_Money), p.F22T_Tekiyo, "0"),
                        (s, m, t) => AddC09H04P("0", s, string.Empty, string.Empty, m[0], string.Empty, t));
                    break;
            }
        }
        #endregion

        #region ModifyRows(明細リスト, ...)
        /// <summary>
        /// 明細行の出力（空白行・同上・小計・改ページ・合計の制御）
        /// </summary>
        /// <param name="lstData">明細リスト</param>
        /// <param name="isNotNull">Nullチェックメソッド</param>
        /// <param name="sameValue">同上判定メソッド</param>
        /// <param name="getMoney">金額（明細, 項目No）</param>
        /// <param name="bDictTotal">小計を金額項目ごとに集計する（miniTotal）</param>
        /// <param name="addData">明細行の出力（印字用明細, 明細, 金額編集）</param>
        /// <param name="addLine">小計・制御・合計行の出力（表題, 金額, データ種別）</param>
        private void ModifyRows<T>(List<T> lstData, Func<T, bool> isNotNull, SameValueMethod<T> sameValue, Func<T, int, decimal> getMoney,
            bool bDictTotal, Action<T, T, Func<decimal, string>> addData, Action<string, string[], string> addLine) where T : class, new()
        {
            if (lstData == null)
            {
                lstData = new List<T>();
            }
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            int nMaxLineCnt = ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt;
            bool bExcel = nType == ETypePrint.ETypeExcel;
            List<int> nMoneyIndexList = UchiwakeData_BLL.GetListIndexMoney(nEditID);
            string strTLMTFieldNo = TLMT_BLL.GetTLMTFieldNo(nEditID, ADX8Dlg.lstKUIT[nIdx].KUIT_TLMT_No);
            //科目名の小計（GetGokeiString）を使う様式
            bool bGokei = new List<int> { 2, 2400, 5, 2700, 9, 3100, 13 }.Contains(nEditID);
            string strGokei = "小  計";
            string[] strBlank = GetMoneyStrings(bDictTotal, -1, false);
            int nMinitotalArrayCounter = 0;
            int curRowCount = 0;
            bool isMinitotalPage = false;
            bool isNewLine = false;
            bool isSpecialCord = false;
            T preValue = null;

            for (int i = 0; i < lstData.Count; i++)
            {
                T hideResult = new T();
                bool bNotNull = isNotNull(lstData[i]);

                if (i > 0 && isNotNull(lstData[i - 1]) && bExcel)
                {
                    isNewLine = true;
                }

                //空白行・０円行
                if (prtParam.nZeroLineOPT == 0 && (!bNotNull ||
                    (bDictTotal ? nMoneyIndexList.TrueForAll(n => getMoney(lstData[i], n) == 0) : getMoney(lstData[i], 0) == 0)))
                {
                    continue;
                }
                Func<decimal, string> fmtMoney = dMoney => !bNotNull || (dMoney == 0 && prtParam.nZeroLineOPT == 2) ? string.Empty : GetCurrencyAsString(dMoney, true);

                //最初の1行印字
                if (i == 0)
                {
                    if (bGokei)
                    {
                        strGokei = GetGokeiString(nEditID, strTLMTFieldNo, i);
                    }
                    preValue = lstData[i];
                    addData(lstData[i], lstData[i], fmtMoney);
                    AddMiniTotal(bDictTotal);
                    UpdateLineInPage(ref curRowCount);
                }
                else
                {
                    if (preValue == null)
                    {
                        preValue = lstData[i - 1];
                        if (bGokei)
                        {
                            strGokei = GetGokeiString(nEditID, strTLMTFieldNo, i);
                        }
                        AddMiniTotal(bDictTotal);
                    }

                    //グループの切れ目
                    if (sameValue(nEditID, preValue, lstData[i], ref hideResult, strTLMTFieldNo, curRowCount == 0 || isMinitotalPage))
                    {
                        if (prtParam.bMiniTotalOPT)
                        {
                            bool bZeroTotal = prtParam.nZeroLineOPT == 0 && IsMiniTotalZero(bDictTotal, nMinitotalArrayCounter);
                            if (!bZeroTotal && (isNotNull(lstData[i - 1]) || (isNewLine && bExcel)))
                            {
                                addLine(strGokei, GetMoneyStrings(bDictTotal, nMinitotalArrayCounter, false), Define.ADX8Dlg_Define.PRTCTL_MINITOTAL);
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = true;
                            }
                            nMinitotalArrayCounter++;
                        }
                        if (bGokei)
                        {
                            strGokei = GetGokeiString(nEditID, strTLMTFieldNo, i);
                        }

                        //制御文字の処理
                        if ((isNotNull(preValue) || (isNewLine && bExcel)) && curRowCount != 0)
                        {
                            if (prtParam.nCtlfOPT == Define.ADX8Dlg_Define.CtrlOPT_CTRL)
                            {
                                addLine(string.Empty, strBlank, Define.ADX8Dlg_Define.PRTCTL_SPACE);
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = true;
                            }
                            if (prtParam.nCtlfOPT == Define.ADX8Dlg_Define.CtrlOPT_PAGE)
                            {
                                //明細行最大まで制御文字の印字
                                for (int j = curRowCount; j < nMaxLineCnt; j++)
                                {
                                    addLine(string.Empty, strBlank, Define.ADX8Dlg_Define.PRTCTL_SPACE);
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }
                        if (bExcel)
                        {
                            isNewLine = false;
                        }
                    }

                    //最少判定（行の先頭・小計の直後は同上にしない）
                    sameValue(nEditID, preValue, lstData[i], ref hideResult, strTLMTFieldNo, curRowCount == 0 || isMinitotalPage);
                    preValue = lstData[i];
                    addData(hideResult, lstData[i], fmtMoney);
                    UpdateLineInPage(ref curRowCount);
                    isMinitotalPage = false;
                }

                //合計用額
                for (int j = 0; j < nMoneyIndexList.Count; j++)
                {
                    decimal dMoney = getMoney(lstData[i], nMoneyIndexList[j]);
                    matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += dMoney;
                    if (bDictTotal && nMinitotalArrayCounter < miniTotal[j].Count)
                    {
                        miniTotal[j][nMinitotalArrayCounter] += dMoney;
                    }
                    else if (!bDictTotal && nMinitotalArrayCounter < miniTotal1.Count)
                    {
                        miniTotal1[nMinitotalArrayCounter] += dMoney;
                    }
                }
            }

            //小計
            if (prtParam.bMiniTotalOPT && (bDictTotal ? nKeyDictMiniTotal : miniTotal1.Count) > nMinitotalArrayCounter &&
                ((lstData.Count > 0 && isNotNull(lstData[lstData.Count - 1])) || (isNewLine && bExcel)))
            {
                if (bExcel)
                {
                    isNewLine = false;
                    isSpecialCord = true;
                }
                addLine(strGokei, GetMoneyStrings(bDictTotal, nMinitotalArrayCounter, false), Define.ADX8Dlg_Define.PRTCTL_MINITOTAL);
            }

            //EXCEL：ページの残りの行と合計
            if (bExcel && prtParam.bAllTotalOPT && lstData.Count > 0)
            {
                int tempLineCount = curRowCount == nMaxLineCnt ? 0 : curRowCount;
                if ((prtParam.bMiniTotalOPT && isNotNull(lstData[lstData.Count - 1])) || isSpecialCord)
                {
                    tempLineCount = tempLineCount + 1 == nMaxLineCnt ? 0 : tempLineCount + 1;
                }
                if (!bTempFile && curRowCount == nMaxLineCnt - 1 && isSpecialCord)
                {
                    UpdateLineInPage(ref curRowCount);
                }
                // 件数集計ではページ末まで、出力では最終行を合計に残す
                for (int j = tempLineCount; j < nMaxLineCnt - (bTempFile ? 0 : 1); j++)
                {
                    addLine(string.Empty, strBlank, Define.ADX8Dlg_Define.PRTCTL_DATA);
                    UpdateLineInPage(ref curRowCount);
                }
                if (!bTempFile)
                {
                    addLine("計", GetMoneyStrings(bDictTotal, -1, true), Define.ADX8Dlg_Define.PRTCTL_MINITOTAL);
                }
            }
            if (bExcel && !bTempFile)
            {
                //１ページの内訳の文章データ
                if (nTotalPageExcelTableSub == 1 && nUtiwakeID == 10)
                {
                    AddC0A904P_F81T(string.Empty, string.Empty, Define.ADX8Dlg_Define.PRTCTL_DATA);
                }
                if (nTotalPageExcelTableSub == 1 && nUtiwakeID == 16)
                {
                    AddC0AE04P_F82T(string.Empty, string.Empty, Define.ADX8Dlg_Define.PRTCTL_DATA);
                }
                AddExcelNewPage();
            }
        }
        #endregion

        #region 小計・合計
        /// <summary>
        /// 小計の集計先を追加する
        /// </summary>
        private void AddMiniTotal(bool bDictTotal)
        {
            if (bDictTotal)
            {
                for (int j = 0; j < miniTotal.Count; j++)
                {
                    miniTotal[j].Add(nKeyDictMiniTotal, 0);
                }
                nKeyDictMiniTotal++;
            }
            else
            {
                miniTotal1.Add(0);
            }
        }

        /// <summary>
        /// 小計がすべて０か
        /// </summary>
        private bool IsMiniTotalZero(bool bDictTotal, int nIndex)
        {
            if (!bDictTotal)
            {
                return miniTotal1[nIndex] == 0;
            }
            return miniTotal.TrueForAll(dict => dict[nIndex] == 0);
        }

        /// <summary>
        /// 金額項目の文字列（nIndex：小計の番号、-1 は空白または合計）
        /// </summary>
        private string[] GetMoneyStrings(bool bDictTotal, int nIndex, bool bAllTotal)
        {
            string[] strMoney = new string[MAX_MONEYFIELD];
            List<int> nMoneyIndexList = UchiwakeData_BLL.GetListIndexMoney(nEditID);
            for (int j = 0; j < MAX_MONEYFIELD; j++)
            {
                strMoney[j] = string.Empty;
                if (bAllTotal && j < nMoneyIndexList.Count)
                {
                    strMoney[j] = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeID, nMoneyIndexList[j]], true);
                }
                else if (nIndex >= 0 && bDictTotal && j < miniTotal.Count)
                {
                    strMoney[j] = GetCurrencyAsString(miniTotal[j][nIndex], false);
                }
                else if (nIndex >= 0 && !bDictTotal && j == 0)
                {
                    strMoney[j] = GetCurrencyAsString(miniTotal1[nIndex], false);
                }
            }
            return strMoney;
        }
        #endregion

        #region 日付・率の文字列
        /// <summary>
        /// 日付（yyyymmdd）の印字文字列
        /// </summary>
        private string GetDateString(int nDate)
        {
            return Common.ConvertToDateTime(nDate.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty);
        }

        /// <summary>
        /// 利率の印字文字列（０は空白）
        /// </summary>
        private string GetRateString(double dRate)
        {
            return dRate == 0 ? string.Empty : string.Format("{0:N3}", dRate);
        }
        #endregion
    }
}
