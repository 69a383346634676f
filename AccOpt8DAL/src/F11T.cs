using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 仮受金（前受金・預り金）の内訳書（F11T）の1行
    /// </summary>
    public class F11T
    {
        /// <summary>データNo</summary>
        public int F11T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F11T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F11T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F11T_LastIndex { get; set; }
        /// <summary>科目</summary>
        public string F11T_Kind { get; set; }
        /// <summary>相手先所在地（住所）</summary>
        public string F11T_Address { get; set; }
        /// <summary>相手先名称（氏名）</summary>
        public string F11T_Name { get; set; }
        /// <summary>法人・代表者との関係</summary>
        public string F11T_Relate { get; set; }
        /// <summary>期末現在高</summary>
        public decimal F11T_Money { get; set; }
        /// <summary>取引の内容</summary>
        public string F11T_Deal { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F11T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 11、R6.3.1以降の書式は 3300）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F11T", bR60301Format ? 3300 : 11, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F11T", 11, 3300, 1);
        }
    }

    /// <summary>
    /// 仮受金（前受金・預り金）の内訳書（F11T）のデータアクセス
    /// </summary>
    public class F11T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F11T f11t)
        {
            return UtiwakeData_DAL.InsertData("F11T", f11t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F11T f11t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F11T", f11t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F11T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
