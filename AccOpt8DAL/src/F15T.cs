namespace AccOpt8DAL
{
    /// <summary>
    /// 売上高等の事業所別内訳書（F15T）の1行
    /// </summary>
    public class F15T
    {
        /// <summary>データNo</summary>
        public int F15T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F15T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F15T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F15T_LastIndex { get; set; }
        /// <summary>事業所の名称</summary>
        public string F15T_Name { get; set; }
        /// <summary>所在地</summary>
        public string F15T_Address { get; set; }
        /// <summary>責任者氏名</summary>
        public string F15T_Chief { get; set; }
        /// <summary>代表者との関係</summary>
        public string F15T_Relate { get; set; }
        /// <summary>事業等の内容</summary>
        public string F15T_Job { get; set; }
        /// <summary>売上高</summary>
        public decimal F15T_Money { get; set; }
        /// <summary>期末棚卸高</summary>
        public decimal F15T_Stock { get; set; }
        /// <summary>従業員数</summary>
        public decimal F15T_Worker { get; set; }
        /// <summary>所轄税務署名</summary>
        public string F15T_TaxOffice { get; set; }
        /// <summary>摘要</summary>
        public string F15T_Tekiyo { get; set; }
        /// <summary>面積（読込みなし）</summary>
        public string F15T_Area { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 15）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F15T", 15, nIFMTNo);
        }
    }

    /// <summary>
    /// 売上高等の事業所別内訳書（F15T）のデータアクセス
    /// </summary>
    public class F15T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F15T f15t)
        {
            return UtiwakeData_DAL.InsertData("F15T", f15t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F15T f15t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F15T", f15t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F15T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
