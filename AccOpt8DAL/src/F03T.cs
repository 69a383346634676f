namespace AccOpt8DAL
{
    /// <summary>
    /// 売掛金（未収入金）の内訳書（F03T）の1行
    /// </summary>
    public class F03T
    {
        /// <summary>データNo</summary>
        public int F03T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F03T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F03T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F03T_LastIndex { get; set; }
        /// <summary>相手先名称（氏名）</summary>
        public string F03T_Name { get; set; }
        /// <summary>相手先所在地（住所）</summary>
        public string F03T_Address { get; set; }
        /// <summary>科目</summary>
        public string F03T_Kind { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F03T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F03T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F03T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 3、R6.3.1以降の書式は 2500）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F03T", bR60301Format ? 2500 : 3, nIFMTNo);
        }
    }

    /// <summary>
    /// 売掛金（未収入金）の内訳書（F03T）のデータアクセス
    /// </summary>
    public class F03T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F03T f03t)
        {
            return UtiwakeData_DAL.InsertData("F03T", f03t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F03T f03t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F03T", f03t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F03T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
