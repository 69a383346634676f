namespace AccOpt8DAL
{
    /// <summary>
    /// 借入金及び支払利子の内訳書（F13T）の1行
    /// </summary>
    public class F13T
    {
        /// <summary>データNo</summary>
        public int F13T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F13T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F13T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F13T_LastIndex { get; set; }
        /// <summary>借入先名称（氏名）</summary>
        public string F13T_Name { get; set; }
        /// <summary>借入先所在地（住所）</summary>
        public string F13T_Address { get; set; }
        /// <summary>法人・代表者との関係</summary>
        public string F13T_Relate { get; set; }
        /// <summary>科目</summary>
        public string F13T_Kind { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F13T_Money { get; set; }
        /// <summary>期中の支払利子額</summary>
        public decimal F13T_Interst { get; set; }
        /// <summary>利率</summary>
        public double F13T_Rate { get; set; }
        /// <summary>借入理由・担保の内容</summary>
        public string F13T_Tanpo { get; set; }
        /// <summary>借入理由（印刷用）</summary>
        public string F13T_Reason { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 13）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F13T", 13, nIFMTNo);
        }
    }

    /// <summary>
    /// 借入金及び支払利子の内訳書（F13T）のデータアクセス
    /// </summary>
    public class F13T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F13T f13t)
        {
            return UtiwakeData_DAL.InsertData("F13T", f13t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F13T f13t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F13T", f13t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F13T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
