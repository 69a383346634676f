namespace AccOpt8DAL
{
    /// <summary>
    /// 土地の売上高等の内訳書（F14T）の1行
    /// </summary>
    public class F14T
    {
        /// <summary>データNo</summary>
        public int F14T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F14T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F14T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F14T_LastIndex { get; set; }
        /// <summary>区分</summary>
        public string F14T_Kind { get; set; }
        /// <summary>商品の所在地</summary>
        public string F14T_Place { get; set; }
        /// <summary>地目</summary>
        public string F14T_Item { get; set; }
        /// <summary>総面積</summary>
        public double F14T_AllArea { get; set; }
        /// <summary>売上年月</summary>
        public int F14T_Date { get; set; }
        /// <summary>売上先名称（氏名）</summary>
        public string F14T_Name { get; set; }
        /// <summary>売上先所在地（住所）</summary>
        public string F14T_Address { get; set; }
        /// <summary>売上面積</summary>
        public double F14T_Area { get; set; }
        /// <summary>売上金額</summary>
        public decimal F14T_Money { get; set; }
        /// <summary>売上商品の取得金額</summary>
        public decimal F14T_AllMoney { get; set; }
        /// <summary>売上商品の取得年</summary>
        public int F14T_GetDate { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F14T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 14、R6.3.1以降の書式は 3600）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F14T", bR60301Format ? 3600 : 14, nIFMTNo);
        }
    }

    /// <summary>
    /// 土地の売上高等の内訳書（F14T）のデータアクセス
    /// </summary>
    public class F14T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F14T f14t)
        {
            return UtiwakeData_DAL.InsertData("F14T", f14t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F14T f14t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F14T", f14t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F14T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
