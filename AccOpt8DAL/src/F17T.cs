using System.Collections.Generic;

namespace AccOpt8DAL
{
    /// <summary>
    /// 地代家賃の内訳書（F17T）の1行
    /// </summary>
    public class F17T
    {
        /// <summary>データNo</summary>
        public int F17T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F17T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public int F17T_LineNo { get; set; }
        /// <summary>最終行フラグ</summary>
        public bool F17T_LastIndex { get; set; }
        /// <summary>地代・家賃の区分</summary>
        public string F17T_Kind { get; set; }
        /// <summary>借地（借家）物件の用途</summary>
        public string F17T_Use { get; set; }
        /// <summary>借地（借家）物件の所在地</summary>
        public string F17T_Place { get; set; }
        /// <summary>貸主の名称（氏名）</summary>
        public string F17T_Name { get; set; }
        /// <summary>貸主の所在地（住所）</summary>
        public string F17T_Address { get; set; }
        /// <summary>支払対象期間（自）</summary>
        public int F17T_P_Start { get; set; }
        /// <summary>支払対象期間（至）</summary>
        public int F17T_P_End { get; set; }
        /// <summary>支払賃借料</summary>
        public decimal F17T_Money { get; set; }
        /// <summary>摘要</summary>
        public string F17T_Tekiyo { get; set; }
        /// <summary>登録番号（法人番号）</summary>
        public string F17T_Number { get; set; }

        /// <summary>
        /// 画面レイアウト（編集No 17、R6.3.1以降の書式は 3900）の項目Noに当たる値を返す
        /// </summary>
        /// <param name="nIFMTNo">項目No</param>
        /// <param name="bR60301Format">R6.3.1以降の書式</param>
        public T GetValueByIFMTNo<T>(int nIFMTNo, bool bR60301Format = false)
        {
            return UtiwakeData_DAL.GetValueByIFMTNo<T>(this, "F17T", bR60301Format ? 3900 : 17, nIFMTNo);
        }

        /// <summary>
        /// 画面レイアウト順の項目値のリスト（空行判定用）を返す
        /// </summary>
        public List<string> GetListData()
        {
            return UtiwakeData_DAL.GetListData(this, "F17T", 17, 3900, 0);
        }
    }

    /// <summary>
    /// 地代家賃の内訳書（F17T）のデータアクセス
    /// </summary>
    public class F17T_DAL
    {
        /// <summary>
        /// 1行登録
        /// </summary>
        public static bool InsertByUtiwakeID(F17T f17t)
        {
            return UtiwakeData_DAL.InsertData("F17T", f17t);
        }

        /// <summary>
        /// 行番号指定の更新
        /// </summary>
        public static bool UpdateDataByLineNo(F17T f17t)
        {
            return UtiwakeData_DAL.UpdateDataByLineNo("F17T", f17t);
        }

        /// <summary>
        /// 行番号指定の削除
        /// </summary>
        public static bool DeleteDataByLineNo(int nKDATNo, int nUtiwakeID, int nLineNo)
        {
            return UtiwakeData_DAL.DeleteDataByLineNo("F17T", nKDATNo, nUtiwakeID, nLineNo);
        }
    }
}
