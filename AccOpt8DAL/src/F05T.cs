namespace AccOpt8DAL
{
    /// <summary>
    /// 貸付金及び受取利息の内訳書（F05T）の1行
    /// </summary>
    public class F05T
    {
        /// <summary>データNo</summary>
        public int F05T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F05T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F05T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F05T_LastIndex { get; set; }
        /// <summary>貸付先名称（氏名）</summary>
        public string F05T_Name { get; set; }
        /// <summary>貸付先所在地（住所）</summary>
        public string F05T_Address { get; set; }
        /// <summary>法人・代表者との関係</summary>
        public string F05T_Relate { get; set; }
        /// <summary>区分</summary>
        public string F05T_Kind { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F05T_Money { get; set; }
        /// <summary>期中の受取利息額</summary>
        public decimal F05T_Interest { get; set; }
        /// <summary>利率</summary>
        public double F05T_Rate { get; set; }
        /// <summary>貸付理由・担保の内容</summary>
        public string F05T_Tanpo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F05T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 5、R6.3.1以降の書式は 2700）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F05T", bR60301Format ? 2700 : 5, nIFMTNo);
        }
    }

    /// <summary>
    /// 貸付金及び受取利息の内訳書（F05T）のデータアクセス
    /// </summary>
    public class F05T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F05T f05t)
        {
            return UtiwakeData_DAL.InsertData("F05T", f05t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F05T f05t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F05T", f05t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F05T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
