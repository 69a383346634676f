using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 画面レイアウト項目（IFMT）の1行
    /// </summary>
    public class IFMT
    {
        /// <summary>編集No</summary>
        public int IFMT_KUIT_EditID { get; set; }
        /// <summary>項目No</summary>
        public short IFMT_No { get; set; }
        /// <summary>項目名</summary>
        public string IFMT_Name { get; set; }
        /// <summary>フィールド属性1（1:文字 2:金額 3:日付 4:コンボ 5:数値）</summary>
        public byte IFMT_Attribute1 { get; set; }
        /// <summary>フィールド属性2（コンボID）</summary>
        public byte IFMT_Attribute2 { get; set; }
        /// <summary>フィールド属性3（1:印刷対象）</summary>
        public byte IFMT_Attribute3 { get; set; }
        /// <summary>フィールド属性4</summary>
        public byte IFMT_Attribute4 { get; set; }
        /// <summary>長さ</summary>
        public short IFMT_Length { get; set; }
        /// <summary>共有</summary>
        public short IFMT_Share { get; set; }
        /// <summary>DBフィールドNo（列位置－1）</summary>
        public short IFMT_DBFieldNo { get; set; }
        /// <summary>グリッド名</summary>
        public string IFMT_JiveGrid { get; set; }
    }

    /// <summary>
    /// 画面レイアウト項目（IFMT）のデータアクセス
    /// </summary>
    public class IFMT_DAL
    {
        /// <summary>
        /// 編集Noの全項目を項目No順に取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <returns></returns>
        public static DataTable GetIFMTInfoByEditID(int nEditID)
        {
            return Select("SELECT * FROM IFMT WHERE IFMT_KUIT_EditID = @EditID ORDER BY IFMT_No", P("@EditID", nEditID));
        }

        /// <summary>
        /// 編集No・項目Noの項目を取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <param name="nNo">項目No</param>
        /// <returns></returns>
        public static DataTable GetIFMTInfoByEditIDByNo(int nEditID, int nNo)
        {
            return Select("SELECT * FROM IFMT WHERE IFMT_KUIT_EditID = @EditID AND IFMT_No = @No", P("@EditID", nEditID), P("@No", nNo));
        }

        /// <summary>
        /// 列（項目No）のコンボIDを取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <param name="nNo">項目No</param>
        /// <returns>コンボID</returns>
        public static byte GetComboIDByColumnIdx(int nEditID, int nNo)
        {
            DataTable dtbl = GetIFMTInfoByEditIDByNo(nEditID, nNo);
            return dtbl.Rows.Count == 0 ? (byte)0 : System.Convert.ToByte(dtbl.Rows[0]["IFMT_Attribute2"]);
        }

        /// <summary>
        /// DBフィールドNoのコンボIDを取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nEditID">編集No</param>
        /// <param name="nDBFieldNo">DBフィールドNo</param>
        /// <returns>コンボID</returns>
        public static int GetComboIDByDBFieldNo(int nKDATNo, int nEditID, int nDBFieldNo)
        {
            return GetByDBFieldNo(nEditID, nDBFieldNo, "IFMT_Attribute2");
        }

        /// <summary>
        /// DBフィールドNoのフィールド属性1を取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nEditID">編集No</param>
        /// <param name="nDBFieldNo">DBフィールドNo</param>
        /// <returns>フィールド属性1</returns>
        public static int GetIFMTFType(int nKDATNo, int nEditID, int nDBFieldNo)
        {
            return GetByDBFieldNo(nEditID, nDBFieldNo, "IFMT_Attribute1");
        }

        /// <summary>
        /// 項目NoのDBフィールドNoを取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <param name="nNo">項目No</param>
        /// <returns>DBフィールドNo</returns>
        public static int GetDBFieldNoByEditNoByIFMTNo(int nEditID, int nNo)
        {
            DataTable dtbl = GetIFMTInfoByEditIDByNo(nEditID, nNo);
            return dtbl.Rows.Count == 0 ? 0 : System.Convert.ToInt32(dtbl.Rows[0]["IFMT_DBFieldNo"]);
        }

        /// <summary>
        /// 金額項目（フィールド属性1＝2）を項目No順に取得
        /// </summary>
        /// <param name="nEditID">編集No</param>
        /// <returns></returns>
        public static DataTable GetIFMTMoneyField(int nEditID)
        {
            return Select("SELECT * FROM IFMT WHERE IFMT_KUIT_EditID = @EditID AND IFMT_Attribute1 = 2 ORDER BY IFMT_No", P("@EditID", nEditID));
        }

        /// <summary>
        /// 項目名を取得（項目Noが空の時は金額項目の項目名を項目No順に）
        /// </summary>
        /// <param name="strNo">項目No</param>
        /// <param name="nEditID">編集No</param>
        /// <returns></returns>
        public static DataTable GetTitleByIFMT(string strNo, int nEditID)
        {
            if (string.IsNullOrEmpty(strNo))
            {
                return Select("SELECT IFMT_Name FROM IFMT WHERE IFMT_KUIT_EditID = @EditID AND IFMT_Attribute1 = 2 ORDER BY IFMT_No", P("@EditID", nEditID));
            }
            return Select("SELECT IFMT_Name FROM IFMT WHERE IFMT_KUIT_EditID = @EditID AND IFMT_No = @No", P("@EditID", nEditID), P("@No", int.Parse(strNo)));
        }

        /// <summary>
        /// DBフィールドNoの項目の列値を取得
        /// </summary>
        private static int GetByDBFieldNo(int nEditID, int nDBFieldNo, string strColumn)
        {
            DataTable dtbl = Select("SELECT * FROM IFMT WHERE IFMT_KUIT_EditID = @EditID AND IFMT_DBFieldNo = @DBFieldNo ORDER BY IFMT_No",
                P("@EditID", nEditID), P("@DBFieldNo", nDBFieldNo));
            return dtbl.Rows.Count == 0 ? 0 : System.Convert.ToInt32(dtbl.Rows[0][strColumn]);
        }
    }
}
