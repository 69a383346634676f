namespace AccOpt8DAL
{
    /// <summary>
    /// 役員給与等の内訳書（F16T）の1行
    /// </summary>
    public class F16T
    {
        /// <summary>データNo</summary>
        public int F16T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F16T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F16T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F16T_LastIndex { get; set; }
        /// <summary>役職名</summary>
        public string F16T_Post { get; set; }
        /// <summary>担当業務</summary>
        public string F16T_Job { get; set; }
        /// <summary>氏名</summary>
        public string F16T_Name { get; set; }
        /// <summary>代表者との関係</summary>
        public string F16T_Relate { get; set; }
        /// <summary>住所</summary>
        public string F16T_Address { get; set; }
        /// <summary>常勤・非常勤の別</summary>
        public string F16T_Work { get; set; }
        /// <summary>役員給与計</summary>
        public decimal F16T_Money { get; set; }
        /// <summary>使用人職務分以外（定期同額給与）</summary>
        public decimal F16T_SyoyoCin { get; set; }
        /// <summary>使用人職務分以外（事前確定届出給与）</summary>
        public decimal F16T_SyoyoC { get; set; }
        /// <summary>使用人職務分以外（業績連動給与）</summary>
        public decimal F16T_SyoyoR { get; set; }
        /// <summary>使用人職務分以外（その他）</summary>
        public decimal F16T_Return { get; set; }
        /// <summary>使用人職務分</summary>
        public decimal F16T_TotalOut { get; set; }
        /// <summary>退職給与</summary>
        public decimal F16T_Taisyoku { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 16）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F16T", 16, nIFMTNo);
        }
    }

    /// <summary>
    /// 役員給与等の内訳書（F16T）のデータアクセス
    /// </summary>
    public class F16T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F16T f16t)
        {
            return UtiwakeData_DAL.InsertData("F16T", f16t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F16T f16t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F16T", f16t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F16T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
