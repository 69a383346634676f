namespace AccOpt8DAL
{
    /// <summary>
    /// 有価証券の内訳書（F07T）の1行
    /// </summary>
    public class F07T
    {
        /// <summary>データNo</summary>
        public int F07T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F07T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F07T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F07T_LastIndex { get; set; }
        /// <summary>区分</summary>
        public string F07T_Kubun { get; set; }
        /// <summary>種類</summary>
        public string F07T_Kind { get; set; }
        /// <summary>銘柄</summary>
        public string F07T_Brand { get; set; }
        /// <summary>期末数量</summary>
        public double F07T_Volume { get; set; }
        /// <summary>異動年月日</summary>
        public int F07T_MoveDate { get; set; }
        /// <summary>期末時価</summary>
        public decimal F07T_JikaMoney { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F07T_Money { get; set; }
        /// <summary>異動金額</summary>
        public decimal F07T_MoveMoney { get; set; }
        /// <summary>異動数量</summary>
        public double F07T_MoveVolume { get; set; }
        /// <summary>異動事由</summary>
        public string F07T_Reason { get; set; }
        /// <summary>売買先名称（氏名）</summary>
        public string F07T_Name { get; set; }
        /// <summary>売買先所在地（住所）</summary>
        public string F07T_Address { get; set; }
        /// <summary>摘要</summary>
        public string F07T_Tekiyo { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 7）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F07T", 7, nIFMTNo);
        }
    }

    /// <summary>
    /// 有価証券の内訳書（F07T）のデータアクセス
    /// </summary>
    public class F07T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F07T f07t)
        {
            return UtiwakeData_DAL.InsertData("F07T", f07t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F07T f07t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F07T", f07t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F07T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
