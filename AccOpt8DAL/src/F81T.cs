using System.Data;
using static AccOpt8DAL.SqlHelper;

namespace AccOpt8DAL
{
    /// <summary>
    /// 買掛金の内訳書の付表（F81T：未払配当金・未払役員賞与）の1行とデータアクセス
    /// </summary>
    public class F81T
    {
        /// <summary>データNo</summary>
        public int F81T_KDAT_No { get; set; }
        /// <summary>内訳ID</summary>
        public int F81T_KUIT_UtiwakeID { get; set; }
        /// <summary>行番号</summary>
        public byte F81T_LineNo { get; set; }
        /// <summary>区分</summary>
        public byte F81T_Kubun { get; set; }
        /// <summary>決議年月日</summary>
        public int F81T_Date { get; set; }
        /// <summary>金額</summary>
        public decimal F81T_Money { get; set; }

        /// <summary>
        /// 内訳の行を区分・行番号順に取得
        /// </summary>
        /// <param name="nKDATNo">データNo</param>
        /// <param name="nUtiwakeID">内訳ID</param>
        /// <returns></returns>
        public static DataTable GetF81TData(int nKDATNo, int nUtiwakeID)
        {
            return Select("SELECT * FROM F81T WHERE F81T_KDAT_No = @KDAT_No AND F81T_KUIT_UtiwakeID = @UtiwakeID ORDER BY F81T_Kubun, F81T_LineNo",
                P("@KDAT_No", nKDATNo), P("@UtiwakeID", nUtiwakeID));
        }

        /// <summary>
        /// 1行の登録（行があれば更新）
        /// </summary>
        /// <param name="f81T">行</param>
        /// <param name="bRecExist">行がある</param>
        public static void SetF81T(F81T f81T, bool bRecExist)
        {
            Execute(bRecExist
                ? "UPDATE F81T SET F81T_Date = @Date, F81T_Money = @Money WHERE F81T_KDAT_No = @KDAT_No AND F81T_KUIT_UtiwakeID = @UtiwakeID AND F81T_LineNo = @LineNo AND F81T_Kubun = @Kubun"
                : "INSERT INTO F81T (F81T_KDAT_No, F81T_KUIT_UtiwakeID, F81T_LineNo, F81T_Kubun, F81T_Date, F81T_Money) VALUES (@KDAT_No, @UtiwakeID, @LineNo, @Kubun, @Date, @Money)",
                P("@KDAT_No", f81T.F81T_KDAT_No), P("@UtiwakeID", f81T.F81T_KUIT_UtiwakeID), P("@LineNo", f81T.F81T_LineNo),
                P("@Kubun", f81T.F81T_Kubun), P("@Date", f81T.F81T_Date), P("@Money", f81T.F81T_Money));
        }
    }
}
