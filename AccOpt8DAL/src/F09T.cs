/*
 * Holds one row of the 支払手形 breakdown table and passes it, with the table name "F09T", to the
 * shared UtiwakeData_DAL helpers. GetValueByIFMTNo picks the layout number and lets the helper
 * look up an item of this row. F09T_DAL inserts, updates or deletes single rows keyed by data No,
 * breakdown ID and line number.
 */
namespace AccOpt8DAL
{
    /// <summary>
    /// 支払手形の内訳書（F09T）の1行
    /// </summary>
    public class F09T
    {
        /// <summary>データNo</summary>
        public int F09T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F09T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F09T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F09T_LastIndex { get; set; }
        /// <summary>科目</summary>
        public string F09T_Kind { get; set; }
        /// <summary>支払先</summary>
        public string F09T_Drawer { get; set; }
        /// <summary>振出年月日</summary>
        public int F09T_DrawDate { get; set; }
        /// <summary>支払期日</summary>
        public int F09T_PayDate { get; set; }
        /// <summary>支払銀行名</summary>
        public string F09T_Bank { get; set; }
        /// <summary>支払銀行支店名</summary>
        public string F09T_Branch { get; set; }
        /// <summary>金額</summary>
        public decimal F09T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F09T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F09T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 9、R6.3.1以降の書式は 3100）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            // The layout number follows the format flag: with bR60301Format true, item n is looked
            // up in layout 3100, otherwise in layout 9. The row itself is passed so the helper can
            // read its properties.
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F09T", bR60301Format ? 3100 : 9, nIFMTNo);
        }
    }

    /// <summary>
    /// 支払手形の内訳書（F09T）のデータアクセス
    /// </summary>
    public class F09T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F09T f09t)
        {
            // The table name "F09T" is what routes this row to its table in the shared helper.
            return UtiwakeData_DAL.InsertData("F09T", f09t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F09T f09t)
        {
            // The row to change is chosen by line number, so F09T_LineNo must already be set. The
            // form does this from lstData before calling.
            return UtiwakeData_DAL.UpdateDataByLineNo("F09T", f09t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            // The three keys together name exactly one row of the F09T table.
            return UtiwakeData_DAL.DeleteDataByLineNo("F09T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
