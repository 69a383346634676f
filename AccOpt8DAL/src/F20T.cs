using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 雑益等の内訳書（F20T）の1行
    /// </summary>
    public class F20T
    {
        /// <summary>データNo</summary>
        public int F20T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F20T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F20T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F20T_LastIndex { get; set; }
        /// <summary>相手先名称（氏名）</summary>
        public string F20T_Name { get; set; }
        /// <summary>相手先所在地（住所）</summary>
        public string F20T_Address { get; set; }
        /// <summary>科目</summary>
        public string F20T_Kind { get; set; }
        /// <summary>取引の内容</summary>
        public string F20T_Deal { get; set; }
        /// <summary>金額</summary>
        public decimal F20T_Money { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F20T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 20、R6.3.1以降の書式は 4200）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F20T", bR60301Format ? 4200 : 20, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F20T", 20, 4200, 1);
        }
    }

    /// <summary>
    /// 雑益等の内訳書（F20T）のデータアクセス
    /// </summary>
    public class F20T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F20T f20t)
        {
            return UtiwakeData_DAL.InsertData("F20T", f20t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F20T f20t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F20T", f20t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F20T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
