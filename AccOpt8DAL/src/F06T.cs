namespace AccOpt8DAL
{
    /// <summary>
    /// 棚卸資産の内訳書（F06T）の1行
    /// </summary>
    public class F06T
    {
        /// <summary>データNo</summary>
        public int F06T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F06T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F06T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F06T_LastIndex { get; set; }
        /// <summary>科目</summary>
        public string F06T_Kind { get; set; }
        /// <summary>品目</summary>
        public string F06T_Item { get; set; }
        /// <summary>数量</summary>
        public double F06T_Volume { get; set; }
        /// <summary>単価</summary>
        public double F06T_Price { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F06T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F06T_Tekiyo { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 6）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F06T", 6, nIFMTNo);
        }
    }

    /// <summary>
    /// 棚卸資産の内訳書（F06T）のデータアクセス
    /// </summary>
    public class F06T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F06T f06t)
        {
            return UtiwakeData_DAL.InsertData("F06T", f06t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F06T f06t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F06T", f06t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F06T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
