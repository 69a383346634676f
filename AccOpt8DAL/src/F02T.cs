/*
 * Represents one row of the notes-receivable statement (table F02T) and hands each insert, update,
 * delete and item lookup to the shared UtiwakeData_DAL helpers, naming the table as the string
 * "F02T" every time. F02T carries the row's fields. F02T_DAL exposes static wrappers that return
 * the helper's bool result unchanged.
 */
namespace AccOpt8DAL
{
    /// <summary>
    /// 受取手形の内訳書（F02T）の1行
    /// </summary>
    public class F02T
    {
        /// <summary>データNo</summary>
        public int F02T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F02T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F02T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F02T_LastIndex { get; set; }
        /// <summary>科目</summary>
        public string F02T_Kind { get; set; }
        /// <summary>振出人</summary>
        public string F02T_Drawer { get; set; }
        /// <summary>振出年月日</summary>
        public int F02T_DrawDate { get; set; }
        /// <summary>支払期日</summary>
        public int F02T_PayDate { get; set; }
        /// <summary>支払銀行名</summary>
        public string F02T_Bank { get; set; }
        /// <summary>支払銀行支店名</summary>
        public string F02T_Branch { get; set; }
        /// <summary>金額</summary>
        public decimal F02T_Money { get; set; }
        /// <summary>割引銀行名等</summary>
        public string F02T_Other1 { get; set; }
        /// <summary>割引銀行支店名等</summary>
        public string F02T_Other2 { get; set; }
        /// <summary>摘要</summary>
        public string F02T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F02T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 2、R6.3.1以降の書式は 2400）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            // The helper gets this row, the table name and a layout number: 2400 when
            // bR60301Format is true and 2 otherwise. For example, nIFMTNo 5 with the flag set
            // looks up item 5 of layout 2400.
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F02T", bR60301Format ? 2400 : 2, nIFMTNo);
        }
    }

    /// <summary>
    /// 受取手形の内訳書（F02T）のデータアクセス
    /// </summary>
    public class F02T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F02T f02t)
        {
            // The whole row is passed with no separate key argument, unlike DeleteDataByLineNo.
            return UtiwakeData_DAL.InsertData("F02T", f02t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F02T f02t)
        {
            // Takes the whole row like the insert, so F02T_LineNo and the other key fields must
            // already be set on f02t.
            return UtiwakeData_DAL.UpdateDataByLineNo("F02T", f02t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            // Takes the three key values directly, so no row object is needed to delete.
            return UtiwakeData_DAL.DeleteDataByLineNo("F02T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
