namespace AccOpt8DAL
{
    /// <summary>
    /// 預貯金等の内訳書（F01T）の1行
    /// </summary>
    public class F01T
    {
        /// <summary>データNo</summary>
        public int F01T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F01T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F01T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F01T_LastIndex { get; set; }
        /// <summary>金融機関名</summary>
        public string F01T_Bank { get; set; }
        /// <summary>支店名</summary>
        public string F01T_Branch { get; set; }
        /// <summary>種類</summary>
        public string F01T_Kind { get; set; }
        /// <summary>口座番号</summary>
        public string F01T_Number { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F01T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F01T_Tekiyo { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 1）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F01T", 1, nIFMTNo);
        }
    }

    /// <summary>
    /// 預貯金等の内訳書（F01T）のデータアクセス
    /// </summary>
    public class F01T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F01T f01t)
        {
            return UtiwakeData_DAL.InsertData("F01T", f01t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F01T f01t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F01T", f01t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F01T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
