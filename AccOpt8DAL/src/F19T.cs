using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 工業所有権等の使用料の内訳書（F19T）の1行
    /// </summary>
    public class F19T
    {
        /// <summary>データNo</summary>
        public int F19T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F19T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F19T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F19T_LastIndex { get; set; }
        /// <summary>名称</summary>
        public string F19T_Kind { get; set; }
        /// <summary>支払先名称（氏名）</summary>
        public string F19T_Name { get; set; }
        /// <summary>支払先所在地（住所）</summary>
        public string F19T_Address { get; set; }
        /// <summary>契約期間（自）</summary>
        public int F19T_K_Start { get; set; }
        /// <summary>契約期間（至）</summary>
        public int F19T_K_End { get; set; }
        /// <summary>支払対象期間（自）</summary>
        public int F19T_P_Start { get; set; }
        /// <summary>支払対象期間（至）</summary>
        public int F19T_P_End1 { get; set; }
        /// <summary>支払金額</summary>
        public decimal F19T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F19T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F19T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 19、R6.3.1以降の書式は 4100）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F19T", bR60301Format ? 4100 : 19, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F19T", 19, 4100, 0);
        }
    }

    /// <summary>
    /// 工業所有権等の使用料の内訳書（F19T）のデータアクセス
    /// </summary>
    public class F19T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F19T f19t)
        {
            return UtiwakeData_DAL.InsertData("F19T", f19t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F19T f19t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F19T", f19t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F19T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
