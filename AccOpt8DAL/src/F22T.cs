namespace AccOpt8DAL
{
    /// <summary>
    /// その他の内訳書（F22T）の1行
    /// </summary>
    public class F22T
    {
        /// <summary>データNo</summary>
        public int F22T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F22T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F22T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F22T_LastIndex { get; set; }
        /// <summary>項目</summary>
        public string F22T_Item { get; set; }
        /// <summary>科目</summary>
        public string F22T_Kind { get; set; }
        /// <summary>金額</summary>
        public decimal F22T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F22T_Tekiyo { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 22）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F22T", 22, nIFMTNo);
        }
    }

    /// <summary>
    /// その他の内訳書（F22T）のデータアクセス
    /// </summary>
    public class F22T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F22T f22t)
        {
            return UtiwakeData_DAL.InsertData("F22T", f22t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F22T f22t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F22T", f22t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F22T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
