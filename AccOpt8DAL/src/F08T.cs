namespace AccOpt8DAL
{
    /// <summary>
    /// 固定資産（土地、土地の上に存する権利及び建物に限る。）の内訳書（F08T）の1行
    /// </summary>
    public class F08T
    {
        /// <summary>データNo</summary>
        public int F08T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F08T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F08T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F08T_LastIndex { get; set; }
        /// <summary>種類・構造</summary>
        public string F08T_Kind { get; set; }
        /// <summary>用途</summary>
        public string F08T_Use { get; set; }
        /// <summary>面積</summary>
        public double F08T_Area { get; set; }
        /// <summary>物件の所在地</summary>
        public string F08T_Place { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F08T_Money { get; set; }
        /// <summary>異動年月日</summary>
        public int F08T_MoveDate { get; set; }
        /// <summary>異動事由</summary>
        public string F08T_Reason { get; set; }
        /// <summary>取得（処分）価額</summary>
        public decimal F08T_Price { get; set; }
        /// <summary>異動直前の帳簿価額</summary>
        public decimal F08T_Book { get; set; }
        /// <summary>売却（購入）先名称（氏名）</summary>
        public string F08T_Name { get; set; }
        /// <summary>売却（購入）先所在地（住所）</summary>
        public string F08T_Address { get; set; }
        /// <summary>売却物件の取得年月</summary>
        public int F08T_GetDate { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F08T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 8、R6.3.1以降の書式は 3000）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F08T", bR60301Format ? 3000 : 8, nIFMTNo);
        }
    }

    /// <summary>
    /// 固定資産（土地、土地の上に存する権利及び建物に限る。）の内訳書（F08T）のデータアクセス
    /// </summary>
    public class F08T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F08T f08t)
        {
            return UtiwakeData_DAL.InsertData("F08T", f08t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F08T f08t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F08T", f08t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F08T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
