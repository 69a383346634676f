namespace AccOpt8DAL
{
    /// <summary>
    /// 買掛金（未払金・未払費用）の内訳書（F10T）の1行
    /// </summary>
    public class F10T
    {
        /// <summary>データNo</summary>
        public int F10T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F10T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F10T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F10T_LastIndex { get; set; }
        /// <summary>相手先名称（氏名）</summary>
        public string F10T_Name { get; set; }
        /// <summary>相手先所在地（住所）</summary>
        public string F10T_Address { get; set; }
        /// <summary>科目</summary>
        public string F10T_Kind { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F10T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F10T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F10T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 10、R6.3.1以降の書式は 3200）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F10T", bR60301Format ? 3200 : 10, nIFMTNo);
        }
    }

    /// <summary>
    /// 買掛金（未払金・未払費用）の内訳書（F10T）のデータアクセス
    /// </summary>
    public class F10T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F10T f10t)
        {
            return UtiwakeData_DAL.InsertData("F10T", f10t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F10T f10t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F10T", f10t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F10T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
