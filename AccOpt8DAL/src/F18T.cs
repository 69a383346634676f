using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 権利金等の期中支払の内訳書（F18T）の1行
    /// </summary>
    public class F18T
    {
        /// <summary>データNo</summary>
        public int F18T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F18T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F18T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F18T_LastIndex { get; set; }
        /// <summary>支払先名称（氏名）</summary>
        public string F18T_Name { get; set; }
        /// <summary>支払先所在地（住所）</summary>
        public string F18T_Address { get; set; }
        /// <summary>支払年月日</summary>
        public int F18T_PayDate { get; set; }
        /// <summary>支払金額</summary>
        public decimal F18T_Money { get; set; }
        /// <summary>権利金等の内容</summary>
        public string F18T_Deal { get; set; }
        /// <summary>摘要</summary>
        public string F18T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F18T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 18、R6.3.1以降の書式は 4000）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F18T", bR60301Format ? 4000 : 18, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F18T", 18, 4000, 0);
        }
    }

    /// <summary>
    /// 権利金等の期中支払の内訳書（F18T）のデータアクセス
    /// </summary>
    public class F18T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F18T f18t)
        {
            return UtiwakeData_DAL.InsertData("F18T", f18t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F18T f18t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F18T", f18t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F18T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
