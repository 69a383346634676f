using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 源泉所得税預り金の内訳（F12T）の1行
    /// </summary>
    public class F12T
    {
        /// <summary>データNo</summary>
        public int F12T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F12T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F12T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F12T_LastIndex { get; set; }
        /// <summary>所得の種類</summary>
        public string F12T_Kind { get; set; }
        /// <summary>支払年月</summary>
        public int F12T_Date { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F12T_Money { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 12）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F12T", 12, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F12T", 12, 0, 0);
        }
    }

    /// <summary>
    /// 源泉所得税預り金の内訳（F12T）のデータアクセス
    /// </summary>
    public class F12T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F12T f12t)
        {
            return UtiwakeData_DAL.InsertData("F12T", f12t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F12T f12t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F12T", f12t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F12T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
