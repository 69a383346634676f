using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 内訳書情報（KUIT）の1行
    /// </summary>
    public class KUIT
    {
        /// <summary>データNo</summary>
        public int KUIT_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int KUIT_UtiwakeID { get; set; }
        /// <summary>編集No（画面レイアウト）</summary>
        public int KUIT_EditID { get; set; }
        /// <summary>税務様式No</summary>
        public short KUIT_ZeiFormNo { get; set; }
        /// <summary>税務様式表示</summary>
        public string KUIT_ZeiFormDisp { get; set; }
        /// <summary>テーブル名</summary>
        public string KUIT_TableName { get; set; }
        /// <summary>明細名</summary>
        public string KUIT_DetailName { get; set; }
        /// <summary>内訳書名</summary>
        public string KUIT_UtiwakeName { get; set; }
        /// <summary>並び順No</summary>
        public short KUIT_STMT_No { get; set; }
        /// <summary>金額順</summary>
        public bool KUIT_MoneySort { get; set; }
        /// <summary>小計No</summary>
        public short KUIT_TLMT_No { get; set; }
        /// <summary>印刷する</summary>
        public bool KUIT_Print { get; set; }
        /// <summary>印刷タイトル</summary>
        public string KUIT_PrintTitle { get; set; }
        /// <summary>合計を出力</summary>
        public bool KUIT_AllTotalOPT { get; set; }
        /// <summary>小計を出力</summary>
        public bool KUIT_MiniTotalOPT { get; set; }
        /// <summary>改行オプション</summary>
        public byte KUIT_CrlfOPT { get; set; }
        /// <summary>ゼロ行オプション</summary>
        public byte KUIT_ZeroLineOPT { get; set; }
        /// <summary>同上オプション</summary>
        public byte KUIT_SameLineOPT { get; set; }
        /// <summary>1ページの最大行数</summary>
        public short KUIT_MaxLineCnt { get; set; }
        /// <summary>合計行</summary>
        public bool KUIT_TotalLine { get; set; }
        /// <summary>帳票様式コード</summary>
        public string KUIT_JiveFormName { get; set; }
        /// <summary>レコードあり（1）なし（0）</summary>
        public int KUIT_RecordNo { get; set; }
    }

    /// <summary>
    /// 内訳書情報（KUIT）のデータアクセス
    /// </summary>
    public class KUIT_DAL
    {
        /// <summary>
        /// 現在のデータベース名
        /// </summary>
        public static string CurDB
        {
            get { return new MySqlConnector.MySqlConnectionStringBuilder(ConnectionString).Database; }
        }

        /// <summary>
        /// 現在のデータNo
        /// </summary>
        public static int KDATNo
        {
            get { return (int)KDATDB.KDAT_No; }
        }

        /// <summary>
        /// 内訳書情報の取得（内訳ID 0 の時はデータの全件を内訳ID順に）
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static DataTable DetailKUIT_DAL(int nKDATNo, int nUtiwakeID)
        {
            return Select("SELECT * FROM KUIT WHERE KUIT_KDAT_No = @KDAT_No AND (@UtiwakeID = 0 OR KUIT_UtiwakeID = @UtiwakeID) ORDER BY KUIT_UtiwakeID",
                P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID));
        }

        /// <summary>
        /// 内訳にデータがあるか
        /// </summary>
        /// <param name="strTableName">テーブル名</param>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static bool CheckRecordNo(string strTableName, int nKDATNo, int nUtiwakeID)
        {
            return Select("SELECT 1 FROM " + strTableName + " WHERE " + strTableName + "_KDAT_No = @KDAT_No AND "
                + strTableName + "_KUIT_UtiwakeID = @UtiwakeID LIMIT 1", P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID)).Rows.Count > 0;
        }

        /// <summary>
        /// 内訳書情報の更新（まだ行のない内訳書、N030Dlg で決めたその他の内訳書は登録する）
        /// </summary>
        /// <param name="kUIT">内訳書情報</param>
        /// <returns></returns>
        public static bool UpdateKUIT_DAL(KUIT kUIT)
        {
            return TryExecute("REPLACE INTO KUIT SET KUIT_EditID = @EditID, KUIT_ZeiFormNo = @ZeiFormNo, KUIT_ZeiFormDisp = @ZeiFormDisp, KUIT_TableName = @TableName, "
                + "KUIT_DetailName = @DetailName, KUIT_UtiwakeName = @UtiwakeName, KUIT_STMT_No = @STMT_No, KUIT_MoneySort = @MoneySort, KUIT_TLMT_No = @TLMT_No, "
                + "KUIT_Print = @Print, KUIT_PrintTitle = @PrintTitle, KUIT_AllTotalOPT = @AllTotalOPT, KUIT_MiniTotalOPT = @MiniTotalOPT, KUIT_CrlfOPT = @CrlfOPT, "
                + "KUIT_ZeroLineOPT = @ZeroLineOPT, KUIT_SameLineOPT = @SameLineOPT, KUIT_MaxLineCnt = @MaxLineCnt, KUIT_TotalLine = @TotalLine, "
                + "KUIT_JiveFormName = @JiveFormName, KUIT_KDAT_No = @KDAT_No, KUIT_UtiwakeID = @UtiwakeID",
                P("@EditID", kUIT.KUIT_EditID), P("@ZeiFormNo", kUIT.KUIT_ZeiFormNo), P("@ZeiFormDisp", kUIT.KUIT_ZeiFormDisp), P("@TableName", kUIT.KUIT_TableName),
                P("@DetailName", kUIT.KUIT_DetailName), P("@UtiwakeName", kUIT.KUIT_UtiwakeName), P("@STMT_No", kUIT.KUIT_STMT_No), P("@MoneySort", kUIT.KUIT_MoneySort),
                P("@TLMT_No", kUIT.KUIT_TLMT_No), P("@Print", kUIT.KUIT_Print), P("@PrintTitle", kUIT.KUIT_PrintTitle), P("@AllTotalOPT", kUIT.KUIT_AllTotalOPT),
                P("@MiniTotalOPT", kUIT.KUIT_MiniTotalOPT), P("@CrlfOPT", kUIT.KUIT_CrlfOPT), P("@ZeroLineOPT", kUIT.KUIT_ZeroLineOPT), P("@SameLineOPT", kUIT.KUIT_SameLineOPT),
                P("@MaxLineCnt", kUIT.KUIT_MaxLineCnt), P("@TotalLine", kUIT.KUIT_TotalLine), P("@JiveFormName", kUIT.KUIT_JiveFormName),
                P("@KDAT_No", kUIT.KUIT_KDAT_No), P("@UtiwakeID", kUIT.KUIT_UtiwakeID));
        }
    }
}
